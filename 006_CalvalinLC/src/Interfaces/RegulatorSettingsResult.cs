/*
 * Full evaluation of one regulator setting, returned by ValidateAsync and RegulatorOptimizeAsync:
 * the settings, time-domain and frequency-domain figures, plot data and goal values, with a check
 * against loop limits.
 */
namespace Calvalin.LC.Interfaces
{
    public class RegulatorSettingsResult
    {
        public RegulatorSettings RegulatorSettings { get; set; }
        public Regulator Regulator { get; set; }
        public TimeDomainResult TimeDomainResult { get; set; }
        public VoltagePlotData LoadTransientPlotData { get; set; }
        public FrequencyDomainResult FrequencyDomainResult { get; set; }
        public OpenLoopBodePlotData OpenLoopBodePlotData { get; set; }
        public AudioSusceptibilityPlotData AudioSusceptibilityPlotData { get; set; }
        public OutputImpedancePlotData OutputImpedancePlotData { get; set; }
        public ClosedLoopBodePlotData ClosedLoopBodePlotData { get; set; }
        public double TotalGoal1 { get; set; }
        public double TotalGoal2 { get; set; }

        /// <summary>
        /// Compares typical values only. The gain and phase margins must reach their limits, and
        /// the peak gain and bandwidth must not exceed theirs; equal values pass. For example, a
        /// typical gain margin of 8 against a limit of 6 passes. It throws if FrequencyDomainResult
        /// or any of the four ranges is null.
        /// </summary>
        public bool MeetsRequirements(LoopRequirements lr)
        {
            return FrequencyDomainResult.GainMargin.Typ >= lr.GainMargin
                && FrequencyDomainResult.PhaseMargin.Typ >= lr.PhaseMargin
                && (FrequencyDomainResult.ClosedLoopPeakGain.Typ <= lr.PeakGain)
                && FrequencyDomainResult.ClosedLoopBandwidth.Typ <= lr.MaxFrequency;
        }
    }
}
