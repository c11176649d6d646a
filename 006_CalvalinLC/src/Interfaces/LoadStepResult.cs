/*
 * Output of LoadStepSimAsync: time-domain figures, voltage and current plot series, current
 * ranges, and scalar goal, duty and ripple values.
 */
namespace Calvalin.LC.Interfaces
{
    public class LoadStepResult
    {
        public TimeDomainResult TimeDomainResult { get; set; }
        public VoltagePlotData LoadTransientPlotData { get; set; }
        public CurrentPlotData CurrentPlotData { get; set; }
        public CurrentData CurrentData { get; set; }
        /// <summary>
        /// TotalGoal1 and TotalGoal2 also appear on RegulatorSettingsResult.
        /// </summary>
        public double TotalGoal1 { get; set; }
        public double TotalGoal2 { get; set; }
        public double DutyStd { get; set; }
        public double TotalGoalI { get; set; }
        public double Ripple { get; set; }
    }
}
