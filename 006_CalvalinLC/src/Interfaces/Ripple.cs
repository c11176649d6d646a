/*
 * The load current for RippleSim, together with its external parameter name.
 */
using System.Collections.Generic;

namespace Calvalin.LC.Interfaces
{
    public class Ripple
    {
        public static readonly IEnumerable<string> ParameterNames = new[] {"RIPPLE_LOAD_CURRENT"};
        public double LoadCurrent { get; set; }
    }
}
