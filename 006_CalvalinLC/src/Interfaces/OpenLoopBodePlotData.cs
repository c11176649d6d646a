/*
 * Open-loop plot series over one frequency axis: a typical magnitude and phase, plus a magnitude
 * and phase pair for each of four corner cases, min and max phase and min and max gain.
 */
namespace Calvalin.LC.Interfaces
{
    public class OpenLoopBodePlotData
    {
        public double[] Frequency { get; set; }
        public double[] MagnitudeTyp { get; set; }
        public double[] PhaseTyp { get; set; }
        /// <summary>
        /// Each corner case is a Magnitude and Phase pair, so the two arrays of a pair belong to
        /// the same case.
        /// </summary>
        public double[] MagnitudeMinPhase { get; set; }
        public double[] PhaseMinPhase { get; set; }
        public double[] MagnitudeMinGain { get; set; }
        public double[] PhaseMinGain { get; set; }
        public double[] MagnitudeMaxPhase { get; set; }
        public double[] PhaseMaxPhase { get; set; }
        public double[] MagnitudeMaxGain { get; set; }
        public double[] PhaseMaxGain { get; set; }
    }
}
