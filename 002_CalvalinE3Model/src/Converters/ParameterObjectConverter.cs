/*
 * Maps a scalar parameter onto an entry of its ParameterObject fields and back, keyed by the
 * parameter's model class name. The parameter's declared type picks the typed accessor in both
 * directions. Any type other than string, integer, double or boolean throws ArgumentException.
 * Validation runs the default validator only for user-configured parameters.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    [WorkbenchExport(typeof(IParameterBidirectionalConverter), "ParameterObjectConverter", "V1.0")]
    [WorkbenchExport(typeof(IParameterToFieldsConverter), "ParameterObjectConverter", "V1.0")]
    [WorkbenchExport(typeof(IParameterFromFieldsConverter), "ParameterObjectConverter", "V1.0")]
    [WorkbenchExport(typeof(IParameterValidator), "ParameterObjectConverter", "V1.0")]
    internal class ParameterObjectConverter : IParameterBidirectionalConverter, IParameterToFieldsConverter,
        IParameterFromFieldsConverter, IParameterValidator
    {
        /// <inheritdoc />
        public void ToFields(IConverterParameterData p)
        {
            // Every ParameterObject field of the parameter receives the same entry; a parameter
            // with no such field writes nothing.
            foreach (var f in p.GetFields<ParameterObject>())
            {
                switch (p.ModelClass.ParameterType)
                {
                    case ParameterType.String:
                        // SetValue's result is assigned back to the field, so the field ends up
                        // holding the updated object.
                        f.Value = f.Value.SetValue(p.ModelClass.Name, p.Cast<string>().Value);
                        break;
                    case ParameterType.Integer:
                        f.Value = f.Value.SetValue(p.ModelClass.Name, p.Cast<int>().Value);
                        break;
                    case ParameterType.Double:
                        f.Value = f.Value.SetValue(p.ModelClass.Name, p.Cast<double>().Value);
                        break;
                    case ParameterType.Boolean:
                        f.Value = f.Value.SetValue(p.ModelClass.Name, p.Cast<bool>().Value);
                        break;
                    default:
                        // The exception is thrown only once a field exists; with no fields the
                        // loop body never runs and no type check happens.
                        throw new ArgumentException("Unknown type: " + p.ModelClass.ParameterType.ToString());
                }
            }
        }

        /// <inheritdoc />
        public void FromFields(IConverterParameterData p)
        {
            var d = p.ModelClass;
            // Each field is read in turn and overwrites the parameter value, so when there are
            // several fields the last one decides.
            foreach (var po in p.GetFields<ParameterObject>().Select(p1 => p1.Value))
            {
                switch (d.ParameterType)
                {
                    case ParameterType.String:
                        p.Cast<string>().Value = po.GetStringValue(d.Name);
                        break;
                    case ParameterType.Integer:
                        p.Cast<int>().Value = po.GetIntValue(d.Name);
                        break;
                    case ParameterType.Double:
                        p.Cast<double>().Value = po.GetDoubleValue(d.Name);
                        break;
                    case ParameterType.Boolean:
                        p.Cast<bool>().Value = po.GetBoolValue(d.Name);
                        break;
                    default:
                        throw new ArgumentException("Unknown type: " + d.ParameterType.ToString());
                }
            }
        }

        /// <inheritdoc />
        public void Validate(IParameter p)
        {
            // Parameters that are not user-configured pass with no check at all; the rest get
            // exactly the default converter's validation.
            if (!p.UserConfigured)
            {
                return;
            }

            DefaultConverter.Instance.Validate(p);
        }
    }
}
