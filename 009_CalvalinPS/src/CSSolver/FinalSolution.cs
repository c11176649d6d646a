/*
 * Holds a solver result as a list of per-rail offsets plus its ICinSquareSum score; GetOffsets
 * returns the stored list reference itself.
 */
using System.Collections.Generic;
using Calvalin.PS.Interfaces;

namespace Calvalin.PS.CSSolver
{
    public class FinalSolution : ISolution
    {
        private readonly List<int> _offsets;

        public double ICinSquareSum { get; private set; }

        public FinalSolution(List<int> offsets, double icinSquareSum)
        {
            _offsets = offsets;
            ICinSquareSum = icinSquareSum;
        }

        public IEnumerable<int> GetOffsets()
        {
            return _offsets;
        }
    }
}
