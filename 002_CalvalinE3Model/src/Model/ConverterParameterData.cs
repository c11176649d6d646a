/*
 * Wraps a typed parameter for converter code and serves as the hub for reaching its fields, bit
 * fields, enclosing rail function and model root, each wrapped again with the same behavior
 * constructor. Value reads and writes, user-configured values and enum setting go through a
 * behavior built from this parameter, so any gating of those writes lies with that behavior.
 * Unset, ResetToDefault, LocksFields and IsAvailable instead check AllowSet here and drop the
 * write when it is false, while the default-value, read-only and conversion calls go straight to
 * the parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    public class ConverterParameterData<T> : IConverterParameterData<T>
    {
        private readonly IParameter<T> _parameter;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;
        private readonly IConverterBehavior _behavior;

        public ConverterParameterData(IParameter<T> parameter, IConverterBehaviorConstructor behaviorConstructor)
        {
            _parameter = parameter;
            // Unlike the field wrappers, the behavior is built with the parameter itself rather
            // than null.
            _behavior = behaviorConstructor.Construct<T>(_parameter);
            _behaviorConstructor = behaviorConstructor;
        }
        public IConverterParameterData<T1> Cast<T1>()
        {
            // Only an identity cast is allowed: a ConverterParameterData<int> cast to int returns
            // itself, while a cast to double throws ArgumentException.
            if (typeof(T) != typeof(T1))
                throw new ArgumentException();
            return (IConverterParameterData<T1>)this;
        }
        public IConverterRailFunctionData RailFunction
        {
            get {
                // Returns null when the parameter has no IRailFunction ancestor; otherwise a new
                // wrapper on each read.
                var railFunction = _parameter.GetAncestor<IRailFunction>();
                if (!railFunction.HasValue)
                    return null;
                return new ConverterRailFunctionData(railFunction.Value, _behaviorConstructor);
            }
        }
        public IEnumerable<IConverterFieldData<T1>> GetFields<T1>()
        {
            // Keeps only fields that implement IField<T1>; others are skipped without error.
            return _parameter.Fields.OfType<IField<T1>>().Select(f => new ConverterFieldData<T1>(f, _behaviorConstructor));
        }
        public IEnumerable<IConverterFieldData> GetFields()
        {
            return _parameter.Fields.Select(f => new ConverterFieldData(f, _behaviorConstructor));
        }
        public IEnumerable<IConverterBitFieldData> GetBitFields()
        {
            // Filters the fields by type, whereas the overload below lets the parameter look bit
            // fields up by name.
            return _parameter.Fields.OfType<IBitFieldBase>().Select(bf => new ConverterBitFieldData(bf, _behaviorConstructor));
        }
        public IEnumerable<IConverterBitFieldData> GetBitFields(string bfName)
        {
            return _parameter.GetBitFields(bfName).Select(bf => new ConverterBitFieldData(bf, _behaviorConstructor));
        }

        public Maybe<IConverterFieldData<T1>> GetField<T1>(string name)
        {
            // Matches on ModelClassName with case-sensitive ordinal equality and takes the first
            // hit; a null name throws as soon as a candidate field is tested.
            return _parameter.Fields.OfType<IField<T1>>().MaybeFirst(f => name.Equals(f.ModelClassName))
                .Map(f => (IConverterFieldData<T1>)new ConverterFieldData<T1>(f, _behaviorConstructor));
        }

        public Maybe<IConverterParameterData<T1>> GetParameterField<T1>(string name)
        {
            return _parameter.Fields.OfType<IParameter<T1>>().MaybeFirst(f => name.Equals(f.ModelClassName))
                .Map(f => (IConverterParameterData<T1>)new ConverterParameterData<T1>(f, _behaviorConstructor));
        }

        public bool LocksFields
        {
            get { return _parameter.LocksFields; }
            set { if (_behaviorConstructor.AllowSet) { _parameter.LocksFields = value; } }
        }

        public IConverterModelData Model
        {
            get { return new ConverterModelData(_parameter.Root, _behaviorConstructor); }
        }

        public void Unset()
        {
            if (_behaviorConstructor.AllowSet)
            {
                _parameter.Unset();
            }
        }

        public void ResetToDefault()
        {
            if (_behaviorConstructor.AllowSet)
            {
                _parameter.ResetToDefaultValue();
            }
        }
        public void SetDefaultValue(T value)
        {
            // Not gated by AllowSet, unlike ResetToDefault above.
            _parameter.SetDefaultValue(value);
        }
        public void UnsetDefaultValue()
        {
            _parameter.UnsetOverridingDefaultValue();
        }
        public bool IsEnumValue(params string[] name)
        {
            return _parameter.IsEnumValue(name);
        }
        public bool HasEnum(string name)
        {
            return _parameter.HasEnum(name);
        }
        public void SetEnumValue(string name)
        {
            // Delegates to the behavior rather than to the parameter, so enum setting follows the
            // same path as Value writes.
            _behavior.SetEnumValue(_parameter, name);
        }
        public Maybe<IParameterEnum> GetEnum()
        {
            return _parameter.GetEnum();
        }

        public bool IsAvailable
        {
            get { return _parameter.IsAvailable; }
            set { if (_behaviorConstructor.AllowSet) { _parameter.IsAvailable = value; } }
        }

        public Type ValueType { get { return typeof (T); } }

        public object UntypedValue
        {
            get { return Value; }
            // The cast throws InvalidCastException for a value of the wrong type, and a null value
            // throws when T is a value type.
            set { Value = (T) value; }
        }

        public string TextualValue { get { return _parameter.TextualValue; } }

        public IParameterClass ModelClass {get{return _parameter.ModelClass;} }

        public T Value
        {
            get
            {
                var untypedValue = _behavior.GetValueFromParameter<T>(_parameter);
                // An absent value reads as default(T); MValue keeps the difference.
                return untypedValue.FromMaybe(default(T));
            }
            set
            {
                _behavior.SetValueToParameter(_parameter, value);  
            }
        }
        public bool Readonly { get { return _parameter.ReadOnly; } }
        public Maybe<T> MValue { get { return _behavior.GetValueFromParameter<T>(_parameter); } }
        public Maybe<T> UserConfiguredValue
        {
            get
            {
                return _behavior.GetUserConfiguredValueFromParameter<T>(_parameter);
            }
            set
            {
                _behavior.SetUserConfiguredValueFromParameter(_parameter, value);
            }
        }
        public bool ParameterEquals(IConverterParameterData parameter)
        {
            var param = parameter as ConverterParameterData<T>;
            // Both sides must wrap the very same parameter object with the same T; == on
            // interface-typed fields compares references, and a wrapper of any other class or type
            // argument is never equal.
            return param != null && _parameter == param._parameter;
        }
        /// <summary>
        /// Calls the non-generic IParameter SetReadOnly with the reason and true; like SetReadWrite
        /// and ConvertToFields, it skips the AllowSet check.
        /// </summary>
        public void SetReadOnly(string reason)
        {
            ((IParameter)_parameter).SetReadOnly(reason, true);
        }
        public void SetReadWrite()
        {
            _parameter.SetReadWrite();
        }
        public void ConvertToFields()
        {
            _parameter.ConvertToFields();
        }
        public void ConfigureOverridablePinStrapParameter(bool pinStrapEnabled, string pinStrapName)
        {
            _parameter.ConfigureOverridablePinStrapParameter(pinStrapEnabled, pinStrapName);
        }
    }
}
