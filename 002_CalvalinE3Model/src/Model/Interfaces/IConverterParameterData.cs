using Calvalin.Util;
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;
using System;
namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Untyped version of IConverterParameterData. Used when we don't know
    /// the exact type of the parameter or if we want to get possible invalid
    /// if we don't know that the user configured a specific parameter, i.e.
    /// what to do in cases when the parameter we're using an adapter on doesn't exist.
    /// </summary>
    public interface IConverterParameterData
    {
        /// <summary>
        /// Typed view; T must match ValueType.
        /// </summary>
        IConverterParameterData<T> Cast<T>();

        /// <summary>
        /// The rail function that this parameter belongs to.
        /// </summary>
        IConverterRailFunctionData RailFunction { get; }
        /// <summary>
        /// GetFields returns all fields, and GetFields&lt;T&gt; only those with values of type T.
        /// </summary>
        IEnumerable<IConverterFieldData<T>> GetFields<T>();
        IEnumerable<IConverterFieldData> GetFields();
        /// <summary>
        /// All bit fields, or only those with the given name.
        /// </summary>
        IEnumerable<IConverterBitFieldData> GetBitFields();
        IEnumerable<IConverterBitFieldData> GetBitFields(string name);
        /// <summary>
        /// Empty when no field with that name and type exists.
        /// </summary>
        Maybe<IConverterFieldData<T>> GetField<T>(string name);
        /// <summary>
        /// Empty when no parameter field with that name and type exists.
        /// </summary>
        Maybe<IConverterParameterData<T>> GetParameterField<T>(string name);

        /*  Controls the mode in which the fields that this
            * parameter uses will be. This involves things such as
            * locking.
            */
        bool LocksFields { get; set; }

        
        /// <summary>
        /// The model that holds this parameter.
        /// </summary>
        IConverterModelData Model { get; }

        /// <summary>
        /// Unsets all values that this parameter has.
        /// </summary>
        void Unset();

        /// <summary>
        /// Resets this parameter to its default value if it has one. If not it will
        /// unset it.
        /// </summary>
        void ResetToDefault();

        /// <summary>
        /// The type that Cast and UntypedValue expect.
        /// </summary>
        Type ValueType { get; }
        /// <summary>
        /// Untyped access to the value; it must match ValueType.
        /// </summary>
        object UntypedValue { get; set; }

        /// <summary>
        /// True when the current enum matches any of the given names.
        /// </summary>
        bool IsEnumValue(params string[] name);
        bool HasEnum(string name);
        /// <summary>
        /// Sets the parameter to the named enum.
        /// </summary>
        void SetEnumValue(string name);
        /// <summary>
        /// Empty when the current value matches no enum.
        /// </summary>
        Maybe<IParameterEnum> GetEnum();

        /// <summary>
        /// Whether this parameter is offered on its rail function.
        /// </summary>
        bool IsAvailable { get; set; }
        /// <summary>
        /// The current value as text.
        /// </summary>
        string TextualValue { get; }

        /// <summary>
        /// The class that describes this parameter.
        /// </summary>
        IParameterClass ModelClass { get; }

        /// <summary>
        /// Returns true if the parameter is read only.
        /// </summary>
        bool Readonly { get; }

        /// <summary>
        /// Tells whether the given parameter is the same parameter as this one.
        /// </summary>
        bool ParameterEquals(IConverterParameterData parameter);

        /// <summary>
        /// Makes the parameter read-only and records the given reason.
        /// </summary>
        void SetReadOnly(string reason);
        /// <summary>
        /// Makes the parameter writable again.
        /// </summary>
        void SetReadWrite();

        /// <summary>
        /// Turns the parameter's value into its fields.
        /// </summary>
        void ConvertToFields();


        /// <summary>
        /// Configure this parameter to be modifiable from any pinstrap setting regardless of device and function. This mode of configuring pinstrappable parameters is not compatible 
        /// with other means and will totally overrule those.
        /// </summary>
        /// <param name="pinStrapEnabled"></param>
        /// <param name="pinStrapName"></param>
        void ConfigureOverridablePinStrapParameter(bool pinStrapEnabled, string pinStrapName);
    }

    /// <summary>
    /// Interface that provides parameter m-values without the need of having
    /// the device or the rail. Generic for a typed parameter/field value.
    /// </summary>
    public interface IConverterParameterData<T> : IConverterParameterData
    {
        /// <summary>
        /// Typed value, never null; see MValue.
        /// </summary>
        T Value { get; set; }

        /// <summary>
        /// This may be null whereas value will never be null.
        /// </summary>
        Maybe<T> MValue { get; }

        /// <summary>
        /// Empty when the user has not configured a value.
        /// </summary>
        Maybe<T> UserConfiguredValue { get; set; }

        /// <summary>
        /// Sets the default value of this parameter. This does not override
        /// the value given by a customer, but it will override the model original
        /// default value.
        /// </summary>
        void SetDefaultValue(T value);

        /// <summary>
        /// Removes a default set by SetDefaultValue.
        /// </summary>
        void UnsetDefaultValue();
    }
}
