/*
 * Adapts one typed parameter to the converter-behavior construction interface by wrapping it in a
 * single ConverterBehaviorWrapper built up front. Setting is not allowed, and both value getters
 * return the bit field's default value.
 */
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    internal class ConverterBehaviorConstructorWrapper<T> : IConverterBehaviorConstructor
    {
        private readonly IParameter _parameter;
        public readonly IConverterBehavior Behavior;

        /// <summary>
        /// The typed parameter is stored as its untyped IParameter form, and the shared Behavior is
        /// built over that same reference.
        /// </summary>
        public ConverterBehaviorConstructorWrapper(IParameter<T> parameter)
        {
            _parameter = parameter;
            Behavior = new ConverterBehaviorWrapper<T>(_parameter);
        }

        public bool AllowSet => false;

        public Maybe<byte[]> GetValue(IBitFieldBase bitfield)
        {
            return bitfield.DefaultValue;
        }

        public Maybe<byte[]> GetUserConfiguredValue(IBitFieldBase bitField)
        {
            return bitField.DefaultValue;
        }

        public IConverterBehavior Construct<T1>(IParameter p)
        {
            // The `!=` here compares interface references, so any parameter other than the stored
            // one gets a fresh wrapper. The shared Behavior is returned only for that exact
            // object.
            if (_parameter != p)
            {
                return new ConverterBehaviorWrapper<T1>(_parameter);
            }

            return Behavior;
        }
    }
}
