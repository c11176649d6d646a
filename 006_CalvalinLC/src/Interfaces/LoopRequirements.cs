/*
 * Frequency-domain limits that RegulatorSettingsResult.MeetsRequirements compares against,
 * together with their external parameter names.
 */
using System.Collections.Generic;

namespace Calvalin.LC.Interfaces
{
    public class LoopRequirements
    {
        public static readonly IEnumerable<string> ParameterNames = new[]
        {
            "PHASE_MARGIN_REQ",
            "GAIN_MARGIN_REQ",
            "PEAK_GAIN_REQ",
            "MAX_BANDWIDTH_REQ",
            "GAIN_NYQUIST_REQ"
        };
        /// <summary>
        /// MeetsRequirements treats the two margins as minimums and PeakGain and MaxFrequency as
        /// maximums; NyquistGain plays no part in that check.
        /// </summary>
        public double PhaseMargin { get; set; }
        public double GainMargin { get; set; }
        public double PeakGain { get; set; }
        public double MaxFrequency { get; set; }
        public double NyquistGain { get; set; }
    }
}
