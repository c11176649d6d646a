/*
 * Carries the series for a closed-loop magnitude plot: a frequency axis, one typical curve, and a
 * minimum and maximum curve for each of three cases.
 */
namespace Calvalin.LC.Interfaces
{
    public class ClosedLoopBodePlotData
    {
        public double[] Frequency { get; set; }
        public double[] MagnitudeTyp { get; set; }
        /// <summary>
        /// The three Min curves are matched by three Max curves further down; this plot has no
        /// phase series, unlike the open-loop data.
        /// </summary>
        public double[] MagnitudeGainNyquistMin { get; set; }
        public double[] MagnitudePeakGainMin { get; set; }
        public double[] MagnitudeBandwidthMin { get; set; }
        public double[] MagnitudeGainNyquistMax { get; set; }
        public double[] MagnitudePeakGainMax { get; set; }
        public double[] MagnitudeBandwidthMax { get; set; }
    }
}
