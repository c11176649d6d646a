/*
 * Gathers frequency-domain figures for one regulator setting: range values for margins, gains,
 * impedance and bandwidth, the frequencies where the margins are read, and single resistance and
 * inductance values.
 */
namespace Calvalin.LC.Interfaces
{
    public class FrequencyDomainResult
    {
        /// <summary>
        /// MeetsRequirements reads only the Typ member of this range and of the phase margin, peak
        /// gain and bandwidth ranges.
        /// </summary>
        public RangeValue GainMargin { get; set; }
        public double[] GainMarginFrequency { get; set; }
        public RangeValue PhaseMargin { get; set; }
        public double[] PhaseMarginFrequency { get; set; }
        public RangeValue AudioSusceptibility { get; set; }
        public RangeValue OutputImpedance { get; set; }
        public RangeValue ClosedLoopPeakGain { get; set; }
        public RangeValue ClosedLoopBandwidth { get; set; }
        public RangeValue GainAtNyquist { get; set; }
        public double Resistance { get; set; }
        public double Inductance { get; set; }
    }
}
