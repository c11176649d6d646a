/*
 * Wraps one converter object as an IParameterConverter by probing which capability interfaces it
 * implements, and supplies an empty variant that offers none. Callers read each capability
 * property and must skip it when it is null. IsInput and IsOutput answer per field: they prefer an
 * explicit direction interface and otherwise infer direction from which conversion steps exist.
 */
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters.Interface
{
    public class ParameterConverter : IParameterConverter
    {
        public IParameterToFieldsConverter ToFieldsConverter { get; }
        public IParameterFromFieldsConverter FromFieldsConverter { get; }

        public IOverridingDefaultFromFieldsConverter OverridingDefaultFromFieldsConverter { get; }

        public IParameterValidator Validator { get; }

        public IReadWriteSetter ReadWriteSetter { get; }

        public IValidationErrorPropagator ValidationErrorPropagator { get; }

        public ISlaveTonDelaySetter SlaveTonDelaySetter { get; }

        public bool IsDefaultConverter { get; }

        public bool IsUnsetResponsible { get; }

        private IParameterFieldDirection FieldDirection { get; }

        /// <summary>
        /// Each as cast yields null when impl lacks that interface, so one object may supply any
        /// subset of capabilities. A null impl leaves every capability null and IsDefaultConverter
        /// false.
        /// </summary>
        public ParameterConverter(object impl)
        {
            ToFieldsConverter = impl as IParameterToFieldsConverter;
            FromFieldsConverter = impl as IParameterFromFieldsConverter;
            OverridingDefaultFromFieldsConverter = impl as IOverridingDefaultFromFieldsConverter;
            FieldDirection = impl as IParameterFieldDirection;
            Validator = impl as IParameterValidator;
            ReadWriteSetter = impl as IReadWriteSetter;
            ValidationErrorPropagator = impl as IValidationErrorPropagator;
            SlaveTonDelaySetter = impl as ISlaveTonDelaySetter;
            IsDefaultConverter = impl is DefaultConverter;
        }

        /// <summary>
        /// Without a direction interface, every field counts as input exactly when a from-fields
        /// step exists. With one, the Input flag decides, so a field reported as Both answers true
        /// here and in IsOutput, and a field reported as None answers false in both.
        /// </summary>
        public bool IsInput(string name)
        {
            var direction = FieldDirection;
            return direction == null
                ? FromFieldsConverter != null
                : direction.GetFieldDirection(name).HasFlag(Direction.Input);
        }

        /// <summary>
        /// Mirrors IsInput: it falls back to whether a to-fields step exists, and otherwise tests
        /// the Output flag.
        /// </summary>
        public bool IsOutput(string name)
        {
            var direction = FieldDirection;
            return direction == null
                ? ToFieldsConverter != null
                : direction.GetFieldDirection(name).HasFlag(Direction.Output);
        }
    }

    /// <summary>
    /// Use where no converter exists: every capability is null and no field is input or output.
    /// </summary>
    public class EmptyParameterConverter : IParameterConverter
    {
        public IParameterToFieldsConverter ToFieldsConverter => null;

        public IParameterFromFieldsConverter FromFieldsConverter => null;

        public IOverridingDefaultFromFieldsConverter OverridingDefaultFromFieldsConverter => null;

        public IParameterValidator Validator => null;

        public IReadWriteSetter ReadWriteSetter => null;

        public IValidationErrorPropagator ValidationErrorPropagator => null;

        public ISlaveTonDelaySetter SlaveTonDelaySetter => null;

        public bool IsDefaultConverter => false;

        public bool IsInput(string name) => false;

        public bool IsOutput(string name) => false;
    }
}
