/*
 * Applies a pin strap's chosen setting to the enclosing device. Assigning a setting first
 * withdraws the previous setting's register and parameter defaults from the device, then pushes
 * the new setting's defaults, and finally raises a change notification with the old and new
 * values. The read-only properties at the end forward to the current setting and fall back to
 * zero, null or false when no setting is chosen.
 */
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model
{
    public class PinStrap : ModelClassifier<IPinStrapClass>, IPinStrap
    {
        private IPinStrapSetting _setting;

        public PinStrap(IModel root, IPinStrapClass modelClass) : base(root, modelClass)
        {
        }

        public IPinStrapSetting Setting
        {
            get
            {
                return _setting;
            }
            set
            {
                // Re-assigning the same instance returns early, so defaults are not withdrawn and
                // re-applied and no change event fires.
                if(ReferenceEquals(_setting,value))
                    return;
                // The old setting's defaults are removed before the new setting's are applied.
                UnsetPinStrapDefaultValues();

                var oldval = _setting;
                _setting = value;
                SetPinStrapDefaultValues();

                OnPropertyChanged("Setting", oldval, _setting);
            }
        }

        /// <summary>
        /// Pushes each register default and then each parameter default onto every device the
        /// ancestor lookup yields. With no setting, or no device ancestor, nothing is written.
        /// </summary>
        public void SetPinStrapDefaultValues()
        {
            if(_setting==null)
                return;

            // The Any check skips the ancestor lookup when the setting carries no register
            // defaults.
            if (_setting.RegisterDefaults.Any())
            {
                foreach (var device in GetAncestor<IDevice>())
                {
                    foreach (var p in _setting.RegisterDefaults)
                    {
                        p.SetTo(device);
                    }
                }
            }

            if (_setting.ParameterDefaults.Any())
            {
                foreach (var device in GetAncestor<IDevice>())
                {
                    foreach (var p in _setting.ParameterDefaults)
                    {
                        p.SetTo(device);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors SetPinStrapDefaultValues but calls Unset instead of SetTo. It reads _setting, so
        /// it must run before the field is replaced.
        /// </summary>
        public void UnsetPinStrapDefaultValues()
        {
            if(_setting==null)
                return;

            if (_setting.RegisterDefaults.Any())
            {
                foreach (var device in GetAncestor<IDevice>())
                {
                    foreach (var p in _setting.RegisterDefaults)
                    {
                        p.Unset(device);
                    }
                }
            }
            if (_setting.ParameterDefaults.Any())
            {
                foreach (var device in GetAncestor<IDevice>())
                {
                    foreach (var p in _setting.ParameterDefaults)
                    {
                        p.Unset(device);
                    }
                } 
            }
        }

        public bool IsConfigured=>_setting!=null;
        public double Strap => Setting?.Strap   ?? 0;
        public string StrapUnit => Setting?.StrapUnit;
        public double LowStrap => Setting?.LowStrap ?? 0;
        public string LowStrapUnit => Setting?.LowStrapUnit;
        public string ValueName => Setting?.ValueName;
        public bool HasValue => Setting != null && Setting.HasValue;
        public bool ValueIsDynamic => Setting != null && Setting.ValueIsDynamic;
        public double Value => Setting?.Value ?? 0;
        public string Unit => Setting?.Unit;
    }
}
