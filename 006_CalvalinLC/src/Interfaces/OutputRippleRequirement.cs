/*
 * A single maximum ripple limit with its external parameter name.
 */
using System.Collections.Generic;

namespace Calvalin.LC.Interfaces
{
    public class OutputRippleRequirement
    {
        public static readonly IEnumerable<string> ParameterNames = new[] {"MAX_RIPPLE_REQ"};
        public double Ripple { get; set; }
    }
}
