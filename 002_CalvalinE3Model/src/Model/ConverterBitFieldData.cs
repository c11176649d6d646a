/*
 * Wraps one bit field from the model for converter code, passing reads straight through and
 * letting writes reach the field only when the shared behavior constructor reports AllowSet;
 * otherwise a write is dropped without error. The same constructor is handed on when the wrapper
 * climbs to its device or register ancestor, so each wrapper derived from this one follows the
 * same write rule. Value and MValue are read through the constructor's GetValue, while HasValue
 * and UserConfigured go through a behavior built once at construction.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    public class ConverterBitFieldData : IConverterBitFieldData
    {
        private readonly IBitFieldBase _bitField;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;
        /// <summary>
        /// Built once in the constructor for byte[] with a null argument; only HasValue and
        /// UserConfigured use it.
        /// </summary>
        private readonly IConverterBehavior _behaviour;
        public ConverterBitFieldData(IBitFieldBase bitField, IConverterBehaviorConstructor behaviorConstructor)
        {
            _bitField = bitField;
            _behaviorConstructor = behaviorConstructor;
            _behaviour = _behaviorConstructor.Construct<byte[]>(null);
        }

        public bool HasChanged
        {
            get { return _bitField.HasChanged(); }
        }

        public string ModelClassName { get { return _bitField.ModelClassName; } }

        public byte[] Value
        {
            get
            {
                // This getter flattens the Maybe from GetValue to a bare array, so read MValue or
                // HasValue when presence matters.
                return _behaviorConstructor.GetValue(_bitField).ToObject<byte[]>();
            }
            set
            {
                if (_behaviorConstructor.AllowSet)
                {
                    _bitField.Value = value;
                }
            }
        }
        public Maybe<byte[]> MValue
        {
            get
            {
                return _behaviorConstructor.GetValue(_bitField);
            }
        }

        public Maybe<byte[]> UserConfiguredValue
        {
            get
            {
                return _behaviorConstructor.GetUserConfiguredValue(_bitField);
            }
            set
            {
                if (_behaviorConstructor.AllowSet)
                {
                    _bitField.UserConfiguredValue = value;
                }
            }
        }

        public IBitFieldClassBase ModelClass { get { return _bitField.BaseModelClass; } }

        public IConverterDeviceData Device
        {
            get
            {
                // Asks the bit field for an IDevice ancestor and returns null when there is none;
                // otherwise a fresh wrapper is made on each read, so two reads never yield the
                // same instance.
                var maybeDevice = _bitField.GetAncestor<IDevice>();
                if (!maybeDevice.HasValue)
                    return null;
                return new ConverterDeviceData(maybeDevice.Value, _behaviorConstructor);
            }
        }

        public bool Locked { get { return _bitField.Locked; } }

        public void SetEnumValue(string enumName)
        {
            if (_behaviorConstructor.AllowSet)
            {
                _bitField.SetEnumValue(enumName);
            }
        }
        public Maybe<string> GetEnumValue()
        {
            return _bitField.GetEnumValue();
        }
        public IConverterRegisterData Register
        {
            get
            {
                var maybeRegister = _bitField.GetAncestor<IRegister>();
                if (!maybeRegister.HasValue)
                    return null;
                return new ConverterRegisterData(maybeRegister.Value, _behaviorConstructor);
            }
        }
        public bool HasValue
        {
            get { return _behaviour.GetValueFromField(_bitField).HasValue; }
        }

        public bool UserConfigured
        {
            get { return _behaviour.GetUserConfiguredFromField(_bitField); }
        }
        public void Unset()
        {
            if (_behaviorConstructor.AllowSet)
            {
                _bitField.Unset();
            }
        }

        /// <summary>
        /// Bit fields report no maximum; this is always null.
        /// </summary>
        public byte[] MaxValue { get { return null; } }
    }
}
