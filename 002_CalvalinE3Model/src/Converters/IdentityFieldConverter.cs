/*
 * Copies a parameter's value unchanged between the parameter and its fields. Both directions
 * switch on the parameter's ParameterType and call a generic helper with the matching typed view.
 * ToFields writes the value to every field of that type. FromFields reads only the first field and
 * unsets the parameter when that field has no value. Validate ignores unset parameters and applies
 * min/max checks only to double and integer parameters.
 */
using System;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    public class IdentityFieldConverter : IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter, IParameterValidator
    {
        public void ToFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.ParameterType)
            {
                case ParameterType.String:
                    ToFields(parameter.Cast<string>());
                    break;

                case ParameterType.Integer:
                    ToFields(parameter.Cast<int>());
                    break;

                case ParameterType.Double:
                    ToFields(parameter.Cast<double>());
                    break;

                case ParameterType.Boolean:
                    ToFields(parameter.Cast<bool>());
                    break;

                case ParameterType.Object:
                    ToFields(parameter.Cast<ParameterObject>());
                    break;

                default:
                    // Any ParameterType outside the five handled here is rejected instead of being
                    // silently skipped.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static void ToFields<T>(IConverterParameterData<T> parameter)
        {
            foreach (var field in parameter.GetFields<T>())
            {
                // Every field receives the same value. If the parameter has no fields, nothing is
                // written.
                field.Value = parameter.Value;
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.ParameterType)
            {
                case ParameterType.String:
                    FromFields(parameter.Cast<string>());
                    break;

                case ParameterType.Integer:
                    FromFields(parameter.Cast<int>());
                    break;

                case ParameterType.Double:
                    FromFields(parameter.Cast<double>());
                    break;

                case ParameterType.Boolean:
                    FromFields(parameter.Cast<bool>());
                    break;

                case ParameterType.Object:
                    FromFields(parameter.Cast<ParameterObject>());
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The break after the first iteration means only the first field is read. With no fields,
        /// the parameter keeps its current value.
        /// </summary>
        private static void FromFields<T>(IConverterParameterData<T> parameter)
        {
            foreach (var field in parameter.GetFields<T>())
            {
                if (!field.HasValue)
                {
                    // An empty first field clears the parameter instead of leaving a stale value
                    // behind.
                    parameter.Unset();
                }
                else
                {
                    parameter.Value = field.Value;
                }

                break;
            }
        }

        public void Validate(IParameter p)
        {
            // Unset parameters are not range-checked.
            if (!p.HasValue)
            {
                return;
            }

            // Only double and integer parameters have min/max checks. String, boolean and object
            // values pass with no check.
            if (p is IParameter<double> dParameter)
            {
                DefaultConverter.CheckMinMax(dParameter);
            }

            if (p is IParameter<int> iParameter)
            {
                DefaultConverter.CheckMinMax(iParameter);
            }
        }
    }
}
