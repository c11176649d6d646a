/*
 * Maps an output voltage to a divider value through a fixed table of voltage ranges, and can step
 * from a given divider value to the entry at the next table index.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
    public static class RDivItems
    {
        /// <summary>
        /// The ranges are contiguous and ascend by voltage while the values descend. Each boundary
        /// voltage belongs to the upper range.
        /// </summary>
        private static readonly IList<RDivItem> Items =
            new List<RDivItem>
            {
                new RDivItem(double.MinValue, 0.99 , 0.99547),
                new RDivItem(0.99       , 1.12+ 0   , 0.88222),
                new RDivItem(1.12 + 0   , 1.28+ 0   , 0.76897),
                new RDivItem(1.28 + 0   , 1.50+ 0   , 0.65572),
                new RDivItem(1.50 + 0   , 1.82+ 0   , 0.54247),
                new RDivItem(1.82 + 0   , 2.29+ 0   , 0.42922),
                new RDivItem(2.29 + 0   , 3.12+ 0   , 0.31597),
                new RDivItem(3.12 + 0   , double.MaxValue, 0.20272)
            };

        /// <summary>
        /// Example: a vout of 1.5 falls in [1.50, 1.82) and yields 0.54247. A NaN vout matches no
        /// range, so the result is NaN.
        /// </summary>
        public static double GetRDivValue(double vout)
        {
            return Items
                .Select(i => i.GetValue(vout))
                .Where(value => value.HasValue)
                .Select(value => value.Value)
                .DefaultIfEmpty(double.NaN)
                .First();
        }

        /// <summary>
        /// Throws if rDivValue is not exactly equal to one of the table values. It returns the
        /// entry at the following index, which has a higher voltage range and a lower value, or
        /// null for the last entry.
        /// </summary>
        public static RDivItem GetPreviousRDivItem(double rDivValue)
        {
            int currentItemIdx = Items.IndexOf(Items.First(i => i.Value.Equals(rDivValue)));
            return Items.Count() - 1 != currentItemIdx ? Items[currentItemIdx + 1] : null;
        }
    }

    public class RDivItem
    {
        public readonly double Min;
        public readonly double Max;
        public readonly double Value;

        public RDivItem(double min, double max, double value)
        {
            Min = min;
            Max = max;
            Value = value;
        }

        public double? GetValue(double vout)
        {
            // Min is inclusive and Max is exclusive, so adjacent items never both match.
            return vout >= Min && vout < Max ? Value : (double?) null;
        }
    }
}
