/*
 * Computes a parameter's user-configured output voltage from the VIN, IOUT and TEMPERATURE fields,
 * using the product's output voltage model and the rail's phase count.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;


namespace Calvalin.E3.Model.Converters
{
    [WorkbenchExport(typeof(IParameterFromFieldsConverter), "OutputVoltageModelConverter", "V1.0")]

    public class OutputVoltageModelConverter : IParameterFromFieldsConverter
    {
        /// <inheritdoc />
        public void FromFields(IConverterParameterData p)
        {
            var voutModel = p.ModelClass.Product.OutputVoltageModel;
            // The phase count is at least 1: a missing rail function, a missing rail, or a rail
            // with zero phases all give 1.
            var nPhases = Math.Max(1, p.RailFunction?.Rail?.Phases.Count() ?? 1);

            // A value is produced only when all three fields have values; if any is missing, the
            // chain yields no value and that empty result is stored.
            p.Cast<double>().UserConfiguredValue = p.GetFieldValue<double>("VIN")
                .Bind(vin => p.GetFieldValue<double>("IOUT")
                .Bind(iout => p.GetFieldValue<double>("TEMPERATURE")
                .Map(temp => PowerTransferFunctions.ModelVout(voutModel, vin, iout, temp, nPhases))));
        }
    }
}
