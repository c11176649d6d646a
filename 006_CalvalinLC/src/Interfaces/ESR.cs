/*
 * Holds minimum, typical and maximum values with a tolerance, the same shape as Inductance.
 */
namespace Calvalin.LC.Interfaces
{
    public class ESR
    {
        public double Min { get; set; }
        public double Typ { get; set; }
        public double Max { get; set; }
        public double Tolerance { get; set; }
    }
}
