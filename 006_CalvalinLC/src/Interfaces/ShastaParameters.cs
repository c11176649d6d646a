/*
 * Holds one controller's settings and exports them as a dictionary or as a flat array. The
 * low-pass filter converts itself and is spliced in. A missing filter makes the whole set count as
 * empty. Scalar setters are public and getters private, so values leave only through the two
 * conversions.
 */
using System.Collections.Generic;
using Calvalin.LC.Interfaces;

namespace Calvalin.LC.Interfaces
{
    public class ShastaParameters : IParameterHolder
    {
        /// <summary>
        /// Twelve names: two filter names followed by ten scalar names in the same order that
        /// ToArray writes the scalars. They line up by index when the filter yields two values.
        /// </summary>
        public static readonly IEnumerable<string> ParameterNames = new[] {"LP_FILTER_PRE_1_ACTUAL", "LP_FILTER_PRE_2_ACTUAL", "UV_FTR_ENABLE", "UV_SLOPE_ENABLE", "UV_DISABLE", "UV_SLOPE_DISABLE", "LP_CHOICE", "VIN_DUTY_LIMIT", "OV_FTR_ENABLE", "OV_SLOPE_ENABLE", "OV_DISABLE", "OV_SLOPE_DISABLE"};

        public ShastaLpFilter LowPassFilter { get; set; }
        public double UvFtrEnable { private get; set; }
        public double UvSlopeEnable { private get; set; }
        public double UvDisable { private get; set; }
        public double UvSlopeDisable { private get; set; }
        public double LpChoice { private get; set; }
        public double VinDutyLimit { private get; set; }
        public double OvFtrEnable { private get; set; }
        public double OvSlopeEnable { private get; set; }
        public double OvDisable { private get; set; }
        public double OvSlopeDisable { private get; set; }
        public IDictionary<string, object> ToDictionary()
        {
            // With no filter, the scalar values are dropped too, even if they were set.
            if (IsEmpty)
            {
                return new Dictionary<string, object>();
            }

            // The keys are the property names rather than ParameterNames, and the filter's entry
            // nests its own dictionary.
            return new Dictionary<string, object>
            {
                {
                    "LowPassFilter", LowPassFilter.ToDictionary()
                },
                {
                    "UvFtrEnable", UvFtrEnable
                },
                {
                    "UvSlopeEnable", UvSlopeEnable
                },
                {
                    "UvDisable", UvDisable
                },
                {
                    "UvSlopeDisable", UvSlopeDisable
                },
                {
                    "LpChoice", LpChoice
                },
                {
                    "VinDutyLimit", VinDutyLimit
                },
                {
                    "OvFtrEnable", OvFtrEnable
                },
                {
                    "OvSlopeEnable", OvSlopeEnable
                },
                {
                    "OvDisable", OvDisable
                },
                {
                    "OvSlopeDisable", OvSlopeDisable
                },
            };
        }

        public IEnumerable<double> ToArray()
        {
            if (IsEmpty)
            {
                // The empty result is one zero rather than no elements, the same as in
                // DiConParameters.
                return new double[1];
            }

            var result = new List<double>();
            // The filter values come first, so every scalar's index shifts by the filter array's
            // length. With a two-value filter, UvFtrEnable lands at index 2 and OvSlopeDisable at
            // index 11.
            result.AddRange(LowPassFilter.ToArray());
            result.AddRange(new[]
            {
                UvFtrEnable,
                UvSlopeEnable,
                UvDisable,
                UvSlopeDisable,
                LpChoice,
                VinDutyLimit,
                OvFtrEnable,
                OvSlopeEnable,
                OvDisable,
                OvSlopeDisable
            });

            return result.ToArray();
        }
        /// <summary>
        /// Only the filter decides emptiness; scalars left at zero do not.
        /// </summary>
        private bool IsEmpty => LowPassFilter == null;
    }
}
