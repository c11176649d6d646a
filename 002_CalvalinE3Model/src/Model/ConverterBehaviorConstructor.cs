/*
 * Supplies a converter behaviour that reads and writes parameter and field values directly, with
 * no conversion. The constructor type always allows setting and reads a bit field's value or
 * user-configured value straight from the bit field. It builds a new ConverterBehavior on each
 * Construct call, and that behaviour forwards every get and set to the matching member of the
 * parameter or field it is given.
 */
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model {
    public class ConverterBehaviorConstructor : IConverterBehaviorConstructor {
        public bool AllowSet => true;

        public Maybe<byte[]> GetValue(IBitFieldBase bitfield) {
            return bitfield.MValue;
        }

        public Maybe<byte[]> GetUserConfiguredValue(IBitFieldBase bitField) {
            return bitField.UserConfiguredValue;
        }

        /// <summary>
        /// Ignores both T and the parameter, and every call returns a fresh instance.
        /// </summary>
        public IConverterBehavior Construct<T>(IParameter p) {
            return new ConverterBehavior();
        }
    }

    public class ConverterBehavior : IConverterBehavior {
        public Maybe<T> GetUserConfiguredValueFromParameter<T>(IParameter<T> parameter) {
            return parameter.UserConfiguredValue;
        }

        public void SetUserConfiguredValueFromParameter<T>(IParameter<T> parameter, Maybe<T> value) {
            parameter.SetUserConfiguredValueFromField(value);
        }

        public void SetValueToParameter<T>(IParameter<T> parameter, T value) {
            parameter.Value = value;
        }

        public Maybe<T> GetValueFromParameter<T>(IParameter<T> parameter) {
            return parameter.MValue;
        }

        public Maybe<T> GetValueFromField<T>(IField<T> field) {
            return field.MValue;
        }

        public bool GetHasValueFromField(IField field) {
            return field.HasValue;
        }

        public bool GetUserConfiguredFromField(IField field) {
            return field.UserConfigured;
        }


        public void SetEnumValue(IParameter parameter, string name) {
            parameter.SetEnumValue(name);
        }
    }
}
