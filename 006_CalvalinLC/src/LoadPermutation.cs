/*
 * Holds one choice of how many Cap1 and Cap2 parts sit at the load and at the module, together
 * with the total cost. Instances compare by TotalCost alone, so sorting puts the cheapest first,
 * and equal costs compare as equal whatever the counts are. A null argument to CompareTo throws.
 * The string form lists the module counts before the load counts.
 */
using System;

using Calvalin.Util;
using Calvalin.LC.Interfaces;

namespace Calvalin.LC {
    class LoadPermutation : ILoadPermutation, IComparable<LoadPermutation> {
        public LoadPermutation(int loadCap1Count, int loadCap2Count, int moduleCap1Count, int moduleCap2Count, double totalCost) {
            LoadCap1Count = loadCap1Count;
            LoadCap2Count = loadCap2Count;
            ModuleCap1Count = moduleCap1Count;
            ModuleCap2Count = moduleCap2Count;
            TotalCost = totalCost;
        }
        public int LoadCap1Count { get; private set; }
        public int LoadCap2Count { get; private set; }
        public int ModuleCap1Count { get; private set; }
        public int ModuleCap2Count { get; private set; }
        public double TotalCost { get; private set; }
        public int CompareTo(LoadPermutation other) {
            return TotalCost.CompareTo(other.TotalCost);
        }
        public override string ToString() {
            return String.Format("({0}, {1}, {2}, {3}) = {4}", ModuleCap1Count, ModuleCap2Count, LoadCap1Count, LoadCap2Count, TotalCost);
        }
    }
}
