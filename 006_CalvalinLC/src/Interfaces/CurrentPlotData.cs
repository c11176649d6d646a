/*
 * A time axis with input and output current series for a load step plot.
 */
namespace Calvalin.LC.Interfaces
{
    public class CurrentPlotData
    {
        public double[] Time { get; set; }
        public double[] InputCurrent { get; set; }
        public double[] OutputCurrent { get; set; }
    }
}
