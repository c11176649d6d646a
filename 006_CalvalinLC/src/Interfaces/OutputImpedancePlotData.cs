/*
 * Output impedance curves over a frequency axis, plus a separate set of points.
 */
namespace Calvalin.LC.Interfaces
{
    public class OutputImpedancePlotData
    {
        public double[] Frequency { get; set; }
        public double[] MagnitudeTyp { get; set; }
        public double[] MagnitudeMinPeak { get; set; }
        public double[] MagnitudeMaxPeak { get; set; }
        /// <summary>
        /// FrequencyDataPoints and MagnitudeDataPoints form their own x and y pair, independent of
        /// Frequency.
        /// </summary>
        public double[] FrequencyDataPoints { get; set; }
        public double[] MagnitudeDataPoints { get; set; }
    }
}
