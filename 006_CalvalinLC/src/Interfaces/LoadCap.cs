/*
 * Minimum, typical and maximum values with a tolerance, plus an integer count in NoOfCaps.
 */
namespace Calvalin.LC.Interfaces
{
    public class LoadCap
    {
        public double Min { get; set; }
        public double Typ { get; set; }
        public double Max { get; set; }
        public double Tolerance { get; set; }
        public int NoOfCaps { get; set; }
    }
}
