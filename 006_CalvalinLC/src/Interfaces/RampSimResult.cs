/*
 * Result of RampSimAsync, split into matching up and down halves. Each half has overshoot, maximum
 * voltage error and delay, plus a simulated curve and an expected curve to compare it with.
 */
namespace Calvalin.LC.Interfaces
{
    public class RampSimResult
    {
        public double UpOverShoot { get; set; }
        public double UpMaxVoltageError { get; set; }
        public double UpDelay { get; set; }
        public VoltagePlotData RampUpSimPlotData { get; set; }
        public VoltagePlotData ExpectedRampUpSimPlotData { get; set; }
        public double DownOverShoot { get; set; }
        public double DownMaxVoltageError { get; set; }
        public double DownDelay { get; set; }
        public VoltagePlotData RampDownSimPlotData { get; set; }
        public VoltagePlotData ExpectedRampDownSimPlotData { get; set; }
    }
}
