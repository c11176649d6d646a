/*
 * Exports four scalar settings as a dictionary or as a four-element array in a fixed order. Unlike
 * the other parameter holders it has no empty case, so unset values come out as zero.
 */
using System.Collections.Generic;

namespace Calvalin.LC.Interfaces
{
    public class Tps53676Parameters : IParameterHolder
    {
        public static readonly IEnumerable<string> ParameterNames = new[] {"RAMP_INTERNAL", "AC_GAIN", "MIN_OFF_TIME", "VDINT", "VDINT_INTERNAL"};

        public double VRamp { private get; set; }
        public double AcGain { private get; set; }
        public double TBlank { private get; set; }
        public double VdInt { private get; set; }
        public IDictionary<string, object> ToDictionary()
        {
            // The keys are property names, not the upper-case ParameterNames entries.
            return new Dictionary<string, object>
            {
                {
                    "VRamp", VRamp
                },
                {
                    "AcGain", AcGain
                },
                {
                    "TBlank", TBlank
                },
                {
                    "VdInt", VdInt
                },
            };
        }

        public IEnumerable<double> ToArray()
        {
            // Positions are fixed: VRamp at index 0, AcGain at 1, TBlank at 2 and VdInt at 3.
            return new[]
            {
                VRamp, AcGain, TBlank, VdInt
            };
        }
    }
}
