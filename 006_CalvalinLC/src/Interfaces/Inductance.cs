/*
 * Minimum, typical and maximum inductance with a tolerance, the same shape as ESR.
 */
namespace Calvalin.LC.Interfaces
{
    public class Inductance
    {
        public double Min { get; set; }
        public double Typ { get; set; }
        public double Max { get; set; }
        public double Tolerance { get; set; }
    }
}
