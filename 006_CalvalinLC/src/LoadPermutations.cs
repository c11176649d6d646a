/*
 * Picks whole-number counts for four slots so that the total cost lands near a target. The
 * optimized slots first get fractional counts in proportion to their weights, scaled so that their
 * cost equals the target. Every floor or ceiling rounding of those counts is then enumerated and
 * merged back with the fixed counts of the other slots. Invalid results are dropped, and the one
 * closest to the target is returned.
 */
using Calvalin.LC.Interfaces;
using Calvalin.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.LC
{
    public static class LoadPermutations
    {
        public static ILoadPermutation GetLoadPermutation(double[] costs, double[] weights, bool[] doOptimize, int[] capacitorCounts, double targetCost)
        {
            if (costs.Length != 4) throw new ArgumentException("Cost needs to be of length 4.");
            if (weights.Length != 4) throw new ArgumentException("Weights needs to be of length 4.");
            if (doOptimize.Length != 4) throw new ArgumentException("DoOptimize needs to be of length 4.");
            if (capacitorCounts.Length != 4) throw new ArgumentException("Capacitor Counts needs to be of length 4.");

            int i = 0;
            // The Where predicate runs once per element in order, so i walks doOptimize alongside
            // costs; it must be reset before the weights pass.
            var optimizedCosts = costs.Where(c => doOptimize[i++]).ToList();
            i = 0;
            var ws = weights.Where(w => doOptimize[i++]).ToList();
            var weightSum = ws.Sum();
            var relations = ws.Select(w => w / weightSum);
            // For example, with costs 2 and 4, weights 1 and 1, and target 30, the relations are
            // 0.5 each and nSum = 30/(1+2) = 10. That gives counts 5 and 5, costing 10+20 = 30.
            var nSum = targetCost / optimizedCosts.Select((t, k) => t * relations.ElementAt(k)).Sum();

            return GetRoundedPermutation(relations.Select(r => r * nSum).ToList(), optimizedCosts, targetCost, doOptimize, capacitorCounts);
        }

        private static ILoadPermutation GetRoundedPermutation(IReadOnlyList<double> ns, IReadOnlyList<double> cs, double tc, bool[] doOptimize, int[] capacitorCounts)
        {
            List<RoundedPermutation> ps = new List<RoundedPermutation>();
            // The cast truncates each fractional count as the starting combination.
            AddRoundedPermutation(ps, ns, ns.Select(n => (int)n).ToList(), cs);

            return ps
                .Select(rp => RoundedLoadPermutationToLoadPermutation(rp, doOptimize, capacitorCounts))
                .Where(p => p.LoadCap1Count + p.LoadCap2Count > 0 && p.ModuleCap1Count + p.ModuleCap2Count > 0 || (!doOptimize[2] && !doOptimize[3]))
                .ToList()
                .MinBy(p => Math.Abs(p.TotalCost - tc));
        }

        private static void AddRoundedPermutation(ICollection<RoundedPermutation> ps, IReadOnlyList<double> nsf, IReadOnlyList<int> ns, IReadOnlyList<double> cs, int i = 0)
        {
            if (i == ns.Count)
            {
                // TotalCost covers only the optimized slots.
                var c = ns.Select((n, j) => n * cs[j]).Sum();
                ps.Add(new RoundedPermutation(ns, c));
                return;
            }

            // Each level branches into the truncated and the ceiling value, giving 2^n
            // combinations. An already-whole value yields duplicates. The list is copied so that
            // the branches don't share state.
            AddRoundedPermutation(ps, nsf, ns, cs, i + 1);
            var newNs = ns.ToList();
            newNs[i] = (int)Math.Ceiling(nsf[i]);
            AddRoundedPermutation(ps, nsf, newNs, cs, i + 1);
        }

        private class RoundedPermutation
        {
            public readonly double TotalCost;
            public readonly IEnumerable<int> Counts;

            public RoundedPermutation(IEnumerable<int> ns, double cost)
            {
                TotalCost = cost;
                Counts = ns;
            }
        }

        private static ILoadPermutation RoundedLoadPermutationToLoadPermutation(RoundedPermutation rp, bool[] doOptimize, int[] capacitorCounts)
        {
            var i = 0;
            // i advances only for optimized slots, mapping the compacted counts back to their
            // positions.
            var ns = Enumerable.Range(0, 4).Select(j => doOptimize[j] ? rp.Counts.ElementAt(i++) : capacitorCounts[j]).ToList();
            return new LoadPermutation(ns[0], ns[1], ns[2], ns[3], rp.TotalCost);
        }
    }
}
