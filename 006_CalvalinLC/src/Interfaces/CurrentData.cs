/*
 * Groups the input and output current ranges with their RMS values, as carried inside a load step
 * result.
 */
namespace Calvalin.LC.Interfaces
{
    public class CurrentData
    {
        public Range In { get; set; }
        public double InRms { get; set; }
        public Range Out { get; set; }
        public double OutRms { get; set; }
    }
}
