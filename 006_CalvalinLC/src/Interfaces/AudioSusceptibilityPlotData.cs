/*
 * Holds one frequency axis and three magnitude series for a single plot: typical, minimum peak and
 * maximum peak.
 */
namespace Calvalin.LC.Interfaces
{
    public class AudioSusceptibilityPlotData
    {
        public double[] Frequency { get; set; }
        public double[] MagnitudeTyp { get; set; }
        public double[] MagnitudeMinPeak { get; set; }
        public double[] MagnitudeMaxPeak { get; set; }
    }
}
