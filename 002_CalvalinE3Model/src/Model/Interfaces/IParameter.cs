/*
 * Defines the parameter contracts. IParameterBase holds default, read-only and textual value
 * state, and ILoadParameter shares it. IParameterBase<T> sets or drops a typed default. IParameter
 * joins the base with the field contract, adding an association of fields, enum access, pin-strap
 * defaults and read-only reasons, and IParameter<T> brings in the typed field.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IParameter: IModelClassifier<IParameterClass>, IParameterBase, IField, IValidationElement
    {
        IAssociation<IField> Fields { get; }

        bool IsEnumValue(string name);

        bool IsEnumValue(params string[] name);

        Maybe<IParameterEnum> GetEnum();

        Maybe<IParameterEnum> GetDefaultEnum();

        void SetEnumValue(string name);

        /// <summary>
        /// The model root's PreserveBitFieldValuesAtUnlock flag refers to this property for bit
        /// fields that are unlocked when a transaction completes.
        /// </summary>
        bool LocksFields { get; set; }

        ValidationError FieldValidationError { get; set; }

        /// <summary>
        /// HasPinStrapDefaultValue, TextualPinStrapDefaultValue and UnsetPinStrapDefaultValue cover
        /// the default that IParameter&lt;T&gt;.SetPinStrapDefaultValue sets.
        /// </summary>
        bool HasPinStrapDefaultValue { get; }

        string TextualPinStrapDefaultValue { get; }

        /// <summary>
        /// Takes a reason string, unlike ILoadParameter.SetReadOnly, which takes only the flag;
        /// SetReadWrite is the separate call with no arguments.
        /// </summary>
        void SetReadOnly(string reason, bool readOnly = true);

        void SetReadWrite();

        void UnsetPinStrapDefaultValue();

        void ConvertToFields();

        string ReadOnlyReason { get; }

        bool IsAvailable { get; set; }

        bool IsPrimary { get; set; }
    }

    public interface IParameterBase
    {
        void ResetToDefaultValue();

        bool ReadOnly { get; }

        string TextualValue { get; }

        bool HasOverridingDefaultValue { get; }

        string TextualOverridingDefaultValue { get; }

        void SetDefaultReadOnly();

        ValidationError BaseValidationError { get; set; }
    }

    public interface IParameterBase<T> : IParameterBase
    {
        void SetDefaultValue(T value);

        void UnsetOverridingDefaultValue();
    }

    public interface IParameter<T> : IField<T>, IParameter, IParameterBase<T>
    {
        /// <summary>
        /// Sets UserConfiguredValue or unsets if the value is equal to default value.
        /// Does not raise ModelChanged or add entries to undo stack.
        /// </summary>
        void SetUserConfiguredValueFromField(Maybe<T> value);

        /// <summary>
        /// Set default value from Pin-Strap.
        /// </summary>
        void SetPinStrapDefaultValue(T value);
    }
}
