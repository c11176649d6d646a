/*
 * Collects one controller's parameter set and exports it either as a nested dictionary or as a
 * flat array of numbers. The filter and threshold parts convert themselves and are spliced in. A
 * missing filter or a missing threshold object makes the whole set count as empty. Setters are
 * public but the scalar getters are private, so values leave only through the two conversions.
 */
using System.Collections.Generic;
using Calvalin.LC.Interfaces;

namespace Calvalin.LC.Interfaces
{
    public class DiConParameters : IParameterHolder
    {
        /// <summary>
        /// Ten names; ToDictionary uses its own keys, such as DPMOffset, rather than these.
        /// </summary>
        public static readonly IEnumerable<string> ParameterNames = new[]
        {
            "CUTOFF_FREQUENCY_FILTER_PRE",
            "CUTOFF_FREQUENCY_FILTER_POST",
            "TC","CURRENT_LEVEL_1",
            "CURRENT_LEVEL_2",
            "CURRENT_LEVEL_3",
            "CURRENT_LEVEL_4",
            "CURRENT_LEVEL_5",
            "DPM_OFFSET",
            "HYSTERESIS"
        };

        public CutoffFrequencyFilterBase CutoffFrequencyFilter { get; set; }
        public double Tc { private get; set; }
        public CurrentThresholds CurrentThresholds { get; set; }
        public double Offset { private get; set; }
        public double HysteresisThreshold { private get; set; }
        public IDictionary<string, object> ToDictionary()
        {
            if (IsEmpty)
            {
                return new Dictionary<string, object>();
            }
            return new Dictionary<string, object>
            {
                {"CutoffFrequencyFilter", CutoffFrequencyFilter.ToDictionary()},
                {"TC", Tc},
                {"CurrentThresholds", CurrentThresholds.ToDictionary()},
                {"DPMOffset", Offset},
                {"HysteresisThreshold", HysteresisThreshold},
            };
        }

        public IEnumerable<double> ToArray()
        {
            if (IsEmpty)
            {
                // The empty case returns one zero rather than no elements, so a caller always gets
                // at least one value.
                return new double[1];
            }

            var result = new List<double>();
            // Order is fixed: the filter values, then Tc, the thresholds, the offset and the
            // hysteresis. With a two-value filter and five thresholds, Tc sits at index 2 and
            // HysteresisThreshold at index 9.
            result.AddRange(CutoffFrequencyFilter.ToArray());
            result.Add(Tc);
            result.AddRange(CurrentThresholds.ToArray());
            result.Add(Offset);
            result.Add(HysteresisThreshold);
            return result.ToArray();
        }

        /// <summary>
        /// If either nested object is null, both conversions skip every value, including any
        /// scalars that were set.
        /// </summary>
        private bool IsEmpty => CutoffFrequencyFilter == null || CurrentThresholds == null;
    }
}
