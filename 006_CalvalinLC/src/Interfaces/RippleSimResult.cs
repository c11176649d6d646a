/*
 * Result of RippleSim: one ripple figure and its voltage curve.
 */
namespace Calvalin.LC.Interfaces
{
    public class RippleSimResult
    {
        public double Ripple { get; set; }
        public VoltagePlotData RippleSimPlotData { get; set; }
    }
}
