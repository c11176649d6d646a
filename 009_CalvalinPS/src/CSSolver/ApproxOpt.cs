/*
 * Greedily assigns phase offsets. Rail functions are sorted by descending rounded-up Dp and added
 * one at a time at offset 0. Each newly added rail with interleaving enabled (the default when
 * INTERLEAVE_ENABLED is absent) tries every multiple of its offset step below 48 slots and keeps
 * the offset whose evaluation gives the lowest ICinSquareSum. Rails placed earlier keep their
 * offsets while later ones are tried, so the last evaluation covers every rail.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.PS.Interfaces;
using Calvalin.Util;

namespace Calvalin.PS.CSSolver
{
    public class ApproxOpt
    {
        private readonly ISystemFunction _systemFunction;

        public ApproxOpt(ISystemFunction systemFunction)
        {
            _systemFunction = systemFunction;
        }

        public PhaseSpreadingEvaluationData Optimize()
        {
            var sortedByCurrentSharing = _systemFunction.RailFunctions.ToList();
            sortedByCurrentSharing.Sort(new RailFunctionComparer());

            var result = new List<RailOffset>();
            PhaseSpreadingEvaluationData solution = null;

            foreach (var railOffset in sortedByCurrentSharing.Select(rf => new RailOffset{Offset = 0, RailFunction = rf}))
            {
                result.Add(railOffset);
                solution = new PhaseSpreadingEvaluationData(result);

                if (railOffset.RailFunction.GetParameterValue<bool>("INTERLEAVE_ENABLED").FromMaybe(true))
                {
                    // The step comes from the first non-zero resolution only; a value that does not divide
                    // 48 gives a coarser, truncated step.
                    var resolution = PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots / (railOffset.RailFunction.GetResolutions(railOffset.RailFunction.GetNumberOfPhases()).First(r => r > 0));
                    var bestOffset = railOffset.Offset;
                    for (var i = resolution; i < PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots; i += resolution)
                    {
                        railOffset.Offset = i;
                        var newsolution = new PhaseSpreadingEvaluationData(result);
                        // Sums are compared strictly after rounding to two decimals, so near-ties
                        // keep the earlier offset, starting with 0.
                        if (System.Math.Round(newsolution.ICinSquareSum, 2) < System.Math.Round(solution.ICinSquareSum, 2))
                        {
                            solution = newsolution;
                            bestOffset = railOffset.Offset;
                        }
                    }
                    // The loop leaves the last tried offset on the shared object, and later rails
                    // are evaluated with this one in the list.
                    railOffset.Offset = bestOffset;
                }
            }

            // Stays null when the system has no rail functions.
            return solution;
        }
    }

    public class RailFunctionComparer : IComparer<IRailFunction>
    {
        public int Compare(IRailFunction x, IRailFunction y)
        {
            // Sorts descending: Dp values 10.2 and 7.9 ceil to 11 and 8, so Compare(10.2, 7.9) is
            // 8 - 11 = -3 and the larger Dp comes first.
            return (int)(System.Math.Ceiling(y.GetDp()) - System.Math.Ceiling(x.GetDp()));
        }
    }
}
