/*
 * Holds per-device offsets and their cost; Solver treats a negative cost as no solution.
 */
using System.Collections.Generic;

namespace Calvalin.PS.Interfaces
{
    public interface ISolution
    {
        IEnumerable<int> GetOffsets();
        double ICinSquareSum { get; }
    }
}
