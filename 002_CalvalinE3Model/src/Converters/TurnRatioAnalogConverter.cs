using System;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Convert ANALOG CONVERTER.
    /// Turn Ratio is the magnitude of main trafo turn ratio and converter trafo turn ratio.
    /// It is calculated based on PRIMARY_TURN and SECONDARY_TURN as below:
    /// trafo turn ratio = PRIMARY_TURN / SECONDARY_TURN.
    /// </summary>
    public class TurnRatioAnalogConverter : IParameterFromFieldsConverter
    {
        /// <summary>
        /// Read Turn Ratio value from bit fields (yaml) to Turn Ratio parameter in Model (Meta.yaml).
        /// </summary>
        /// <param name="p">Parameter (Meta.yaml).</param>
        public void FromFields(IConverterParameterData p)
        {
            var pPri = p.GetFieldValue<int>("PRIMARY_TURN");
            var bfSec = p.GetFieldValue<int>("SECONDARY_TURN");
            // A missing coefficient defaults to 1, so the result is simply the primary turns
            // divided by the secondary turns.
            var coeff = p.GetFieldValue<int>("TURN_RATIO_COEFF").FromMaybe(1);

            p.Cast<double>().UserConfiguredValue =
                bfSec.Map(sv =>
                {
                    // A zero secondary turn count gives NaN instead of a division error. A missing
                    // secondary value leaves the result empty.
                    if (sv == 0)
                    {
                        return Double.NaN;
                    }

                    // A missing primary value counts as 1. For example, coeff 2, primary 12 and
                    // secondary 4 give 6.0.
                    return ((double) (coeff * pPri.Map(pv => pv).FromMaybe(1))) / sv;
                });
        }
    }
}
