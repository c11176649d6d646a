/*
 * Derives a signed factor from the comparator and inner-threshold bitfields. It then hands the
 * low-side and high-side NLR thresholds to NlrConfigThresholdOuterConverter.SetThresholdParameter
 * with that factor.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal class NlrConfig16ThresholdOuterConverter : IParameterFromFieldsConverter
    {
        public void FromFields(IConverterParameterData parameter)
        {
            // First() requires an NLR_COMPARATOR_CONTROL bitfield to exist, and a missing enum
            // value on it is read as DISABLE.
            Maybe<string> nlrComparatorControl = parameter.GetBitFields("NLR_COMPARATOR_CONTROL")
                .First().GetEnumValue();

            // The factor is 0 when the comparator is disabled and 2 otherwise. It becomes -2 when
            // an NLR_THRESHOLD_LOAD_INNER bitfield is present.
            int nlrThresholdLowFactor = "DISABLE".Equals(nlrComparatorControl.FromMaybe("DISABLE")) ? 0 : 2;
            bool isNegativeNlrThreshold = parameter.GetBitFields("NLR_THRESHOLD_LOAD_INNER").Any();
            if (isNegativeNlrThreshold)
            {
                nlrThresholdLowFactor = -(nlrThresholdLowFactor);
            }

            NlrConfigThresholdOuterConverter.SetThresholdParameter(parameter, nlrThresholdLowFactor, new[] { "LOW_SIDE_NLR_THRESHOLD", "HIGH_SIDE_NLR_THRESHOLD" });
        }
    }
}
