/*
 * Bundles the optional capabilities a parameter converter may offer, each as its own
 * interface-typed property that is null when absent, plus per-field input and output queries and a
 * flag marking the default converter.
 */
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface IParameterConverter
    {
        IParameterToFieldsConverter ToFieldsConverter { get; }
        IParameterFromFieldsConverter FromFieldsConverter { get; }
        IOverridingDefaultFromFieldsConverter OverridingDefaultFromFieldsConverter { get; }
        IParameterValidator Validator { get; }
        IReadWriteSetter ReadWriteSetter { get; }
        IValidationErrorPropagator ValidationErrorPropagator { get; }
        ISlaveTonDelaySetter SlaveTonDelaySetter { get; }

        bool IsInput(string name);

        bool IsOutput(string name);

        bool IsDefaultConverter { get; }
    }
}
