using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Links a source pin to a target pin; the strap choices are listed in Settings.
    /// </summary>
    public interface IPinStrapClass : IModelClassElement<IPinStrap>
    {
        string SourcePin { get; }
        string TargetPin { get; }

        /// <summary>
        /// Each setting supplies its strap values and the register and parameter defaults that it
        /// implies.
        /// </summary>
        IReadOnlyList<IPinStrapSetting> Settings { get; }
    }

    /// <summary>
    /// Converts between pinstrap settings or Vout values and a scaling factor.
    /// </summary>
    public interface IPinStrapFactor
    {
        /// <summary>
        /// If locked then the calculation should not dynamically scale corresponding to vout setting.
        /// </summary>
        bool Locked { get; }

        /// <summary>
        /// Calculate the pinstrap factor from a pinstrap setting. 
        /// E.g. if vout pinstrap setting is on page 250mV then return 0.250.
        /// </summary>
        double CalculateFromPinStrap(IPinStrapSetting setting);

        /// <summary>
        /// Calculate the pinstrap factor from a vout value. This has no pinstrap equivalent. 
        /// It is specific to the device.
        /// </summary>
        double CalculateFromVoutCommand(double setVout);
    }

    /// <summary>
    /// A single pinstrap choice. Each Has* flag says whether the paired strap or value property
    /// holds a real value.
    /// </summary>
    public interface IPinStrapSetting
    {
        string Name { get; }
        double Strap { get; }
        string StrapUnit { get; }

        /// <summary>
        /// SlaveStrap and SlaveStrapUnit only have meaning when this is true.
        /// </summary>
        bool HasSlaveStrap { get; }
        double SlaveStrap { get; }
        string SlaveStrapUnit { get; }

        /// <summary>
        /// LowStrap and LowStrapUnit only have meaning when this is true.
        /// </summary>
        bool HasLowStrap { get; }
        double LowStrap { get; }
        string LowStrapUnit { get; }

        string ValueName { get; }
        /// <summary>
        /// Value and Unit only have meaning when this is true.
        /// </summary>
        bool HasValue { get; }
        /// <summary>
        /// When true, Value is calculated at run time rather than fixed by the strap.
        /// </summary>
        bool ValueIsDynamic { get; }
        double Value { get; }
        string Unit { get; }

        /// <summary>
        /// Only set if one setting must override others in different RailAndDevice.
        /// </summary>
        int SettingsScheme { get; }

        /// <summary>
        /// Register defaults that should be included for this pinstrap setting.
        /// </summary>
        IReadOnlyList<IPinStrapRegisterDefault> RegisterDefaults { get; }

        /// <summary>
        /// Parameter defaults that should be included for this pinstrap setting.
        /// </summary>
        IReadOnlyList<IPinStrapParameterDefault> ParameterDefaults { get; }

        /// <summary>
        /// Get the display string for the pinstrap name.
        /// </summary>
        string GetStrapName();

        /// <summary>
        /// Get the display string for the pinstrap value.
        /// </summary>
        string GetValueName();
    }

    /// <summary>
    /// A parameter default that a pinstrap setting applies to a device; Unset reverses SetTo.
    /// </summary>
    public interface IPinStrapParameterDefault
    {
        IRailFunctionClass RailFunctionClass { get; }
        IParameterClass ParameterClass { get; }
        object DefaultValue { get; }

        /// <summary>
        /// Writes DefaultValue to the matching parameters on the device.
        /// </summary>
        void SetTo(IDevice device);
        void Unset(IDevice device);

        /// <summary>
        /// The parameters on the device that this default affects.
        /// </summary>
        IEnumerable<IParameter> GetParameters(IDevice device);
    }

    /// <summary>
    /// A raw register default that a pinstrap setting applies at RegisterAddress; Unset reverses
    /// SetTo.
    /// </summary>
    public interface IPinStrapRegisterDefault
    {
        IRegisterClass RegisterClass { get; }
        IRegisterAddress RegisterAddress { get; }
        byte[] DefaultValue { get; }

        void SetTo(IDevice device);
        void Unset(IDevice device);
    }
}
