/*
 * A time axis with a voltage series, used for load transient, ramp and ripple plots.
 */
namespace Calvalin.LC.Interfaces
{
    public class VoltagePlotData
    {
        public double[] Time { get; set; }
        public double[] Voltage { get; set; }
    }
}
