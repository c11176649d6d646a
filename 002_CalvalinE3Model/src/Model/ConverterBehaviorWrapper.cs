/*
 * Holds a value of type T for exactly one parameter, the reference given at construction. The
 * setters update DefaultValue only when they receive that same parameter object, and they throw
 * ArgumentException when the call's type argument differs from T. The getters never read the
 * stored value; they return the default of whatever parameter or field is passed in.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    internal class ConverterBehaviorWrapper<T> : IConverterBehavior
    {
        private readonly IParameter _parameter;

        public ConverterBehaviorWrapper(IParameter parameter)
        {
            _parameter = parameter;
        }

        /// <summary>
        /// Starts as the default Maybe&lt;T&gt;. It changes only through the three setters below,
        /// and only for the wrapped parameter.
        /// </summary>
        public Maybe<T> DefaultValue { get; private set; }

        public Maybe<T1> GetUserConfiguredValueFromParameter<T1>(IParameter<T1> parameter)
        {
            return parameter.DefaultValue;
        }

        public void SetUserConfiguredValueFromParameter<T1>(IParameter<T1> parameter, Maybe<T1> value)
        {
            // The type check runs before the reference check. A mismatched T1 therefore throws
            // even when the parameter is a different object that would have been ignored.
            if (typeof(T) != typeof(T1))
                throw new ArgumentException();
            if (ReferenceEquals(_parameter, parameter))
                DefaultValue = value.OfType<T>();
        }

        public void SetValueToParameter<T1>(IParameter<T1> parameter, T1 value)
        {
            if (typeof(T) != typeof(T1))
                throw new ArgumentException();
            if (ReferenceEquals(_parameter, parameter))
                DefaultValue = new Maybe<T>((T)(object)value);
        }

        public Maybe<T1> GetValueFromParameter<T1>(IParameter<T1> parameter)
        {
            return parameter.DefaultValue;
        }

        public Maybe<T1> GetValueFromField<T1>(IField<T1> field)
        {
            return field.DefaultValue;
        }

        public bool GetHasValueFromField(IField field)
        {
            return field.HasDefaultValue;
        }

        public bool GetUserConfiguredFromField(IField field)
        {
            return field.HasDefaultValue;
        }

        public void SetEnumValue(IParameter parameter, string name)
        {
            // Looks up the enum entry by exact, case-sensitive name in the parameter's model
            // class. First throws InvalidOperationException when no entry matches, and the entry's
            // Value is then cast to T.
            if (ReferenceEquals(_parameter, parameter))
                DefaultValue = new Maybe<T>( 
                    (T)parameter.ModelClass.ParameterEnums.First(e => name.Equals(e.Name)).Value);
        }
    }
}
