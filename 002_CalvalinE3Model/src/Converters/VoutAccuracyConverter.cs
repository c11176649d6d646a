/*
 * Derives an output-voltage accuracy from the VOUT field and the VOUT_ACCURACY_CONSTANTS parameter
 * field, storing it as the parameter's user-configured value. Nothing is written unless both
 * fields are present. CalculateVoltageAccuracy takes the first rule that matches, in a fixed
 * order.
 */
using System;
using System.Linq;

using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;

using Calvalin.E3.Model.Utils;

using System.Linq.Expressions;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Converters.Types;

namespace Calvalin.E3.Model.Converters
{
    public class VoutAccuracyConverter : IParameterFromFieldsConverter
    {
        public void FromFields(IConverterParameterData p)
        {
            foreach (var vout in p.GetFieldValue<double>("VOUT"))
            {
                foreach (var consts in p.GetParameterField<ParameterObject>("VOUT_ACCURACY_CONSTANTS"))
                {
                    var group = p.RailFunction.Rail.RailGroup;
                    // A rail counts as multi-phase when it shares current, or when the product
                    // supports multi-rail and its group is not multi-rail, since && binds before
                    // ||.
                    var isMultiPhase = p.RailFunction.Rail.IsCurrentSharing() || group.Product.SupportsMultiRail && !group.IsMultiRail;

                    // The accuracy is computed only when the constants hold a value.
                    p.Cast<double>().UserConfiguredValue = consts.MValue.Map(constVals => CalculateVoltageAccuracy(vout, constVals, isMultiPhase));
                }
            }
        }

        /// <summary>
        /// Order: zero VOUT gives 0, then paralleling percent for multi-phase, a fixed low-voltage
        /// value below the threshold, general percent, standalone percent, else 0. For example,
        /// VOUT 1.2 with VOUT_ACCURACY 2 gives 0.024.
        /// </summary>
        public static double CalculateVoltageAccuracy(double vout, ParameterObject constants, bool isMultiPhase)
        {
            if (0.0.Equals(vout)) return 0.0;

            if (constants.HasValue("VOUT_ACCURACY_PARALLELING") && isMultiPhase)
            {
                return vout * constants.GetDoubleValue("VOUT_ACCURACY_PARALLELING") / 100;
            }

            if (constants.HasValue("VOUT_ACCURACY_LOW_VOLTAGE_THRESHOLD") && constants.HasValue("VOUT_ACCURACY_LOW_VOLTAGE") && vout < constants.GetDoubleValue("VOUT_ACCURACY_LOW_VOLTAGE_THRESHOLD"))
            {
                // The low-voltage accuracy is returned as stored, not scaled by VOUT.
                return constants.GetDoubleValue("VOUT_ACCURACY_LOW_VOLTAGE");
            }

            if (constants.HasValue("VOUT_ACCURACY"))
            {
                return vout * constants.GetDoubleValue("VOUT_ACCURACY") / 100;
            }

            if (constants.HasValue("VOUT_ACCURACY_STANDALONE"))
            {
                return vout * constants.GetDoubleValue("VOUT_ACCURACY_STANDALONE") / 100;
            }

            return 0;
        }
    }
}
