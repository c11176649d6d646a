/*
 * Inputs for RampSimAsync. ParameterNames covers four of the five properties and leaves out
 * IsParallel, which is a flag rather than a number.
 */
using System.Collections.Generic;

namespace Calvalin.LC.Interfaces
{
    public class Ramp
    {
        public static readonly IEnumerable<string> ParameterNames = new[] {"RISE_TIME", "FALL_TIME", "DUTY_MIN", "TOLERANCE" };
        public double RiseTime { get; set; }
        public double FallTime { get; set; }
        public double MinDuty { get; set; }
        public double Tolerance { get; set; }
        public bool IsParallel { get; set; }
    }
}
