using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Calvalin.Util
{
    /// <summary>
    /// An inclusive range of integers representing a countable range.
    /// </summary>
    public struct IntegralRange : IEquatable<IntegralRange>, IComparable<IntegralRange>
    {
        /// <summary>
        /// Accepts "a", "a-b" or "a..b", with optional minus signs. The fractional parts the
        /// pattern allows make int.Parse throw, and int overflow also throws.
        /// </summary>
        private static readonly Regex RangePattern = new Regex(@"^(?<S>-?\d+(\.\d+)?)((-|\.\.)(?<E>-?\d+(\.\d+)?))?$");

        /// <summary>
        /// Start greater than End marks a range as empty. Any such pair compares equal to this
        /// value, but Equals does not.
        /// </summary>
        public static readonly IntegralRange Empty = new IntegralRange(0, -1);

        public int Start { get; }
        public int End { get; }

        /// <summary>
        /// Only ranges that are not empty are enumerated, so Abs always equals End - Start. For
        /// example, 3..5 gives 3, 4, 5.
        /// </summary>
        public IEnumerable<int> All { get { return IsEmpty ? new int[] {} : Enumerable.Range(Start, Math.Abs(End - Start) + 1); } }

        /// <summary>
        /// Constructs an integer range that spans the integral values from start to end inclusive.
        /// </summary>
        public IntegralRange(int start, int end)
            : this()
        {
            Start = start;
            End = end;

            // Reversed bounds are not swapped; 5..3 is simply empty.
            IsEmpty = Start > End;
        }

        /// <summary>
        /// Parses a string representation of a range
        /// </summary>
        /// <param name="range">The string range to be parsed</param>
        /// <returns>An integral range</returns>
        /// <remarks>Syntax: start[..end] where start, end are integral values.</remarks>
        public static IntegralRange Parse(string range)
        {
            var match = RangePattern.Match(range);
            if (!match.Success)
                return Empty;

            var start = int.Parse(match.Groups["S"].Value);
            var end = match.Groups["E"].Success ? int.Parse(match.Groups["E"].Value) : start;

            return new IntegralRange(start, end);
        }

        /// <summary>
        /// True iff the range is empty - covers no points.
        /// </summary>
        public bool IsEmpty { get; private set; }

        public bool Equals(IntegralRange other)
        {
            // Compares fields only, so two different empty ranges are unequal here even though
            // CompareTo returns 0 for them.
            return Start == other.Start && End == other.End;
        }

        /// <summary>
        /// Compares this range to another.
        /// </summary>
        /// <param name="other">The other range to compare to</param>
        /// <returns>
        /// -1 iff this range is empty
        /// 0 iff both ranges are empty, or share both a common start and end points
        /// 1 iff the other range is empty 
        /// otherwise the ranges are ordered by the number of elements they cover, then by start, then by end
        /// </returns>
        public int CompareTo(IntegralRange other)
        {
            if (IsEmpty && other.IsEmpty)
                return 0;

            if (IsEmpty)
                return -1;

            if (other.IsEmpty)
                return 1;

            // Ranges are ordered first by span, so 10..11 sorts before 0..5.
            return Ordering.Join((End - Start).CompareTo(other.End - other.Start), Start.CompareTo(other.Start), End.CompareTo(other.End));
        }

        /// <summary>
        /// The string rep for the range.
        /// </summary>
        /// <returns>The string rep for the range</returns>
        public override string ToString()
        {
            // An empty range renders as an empty string, and that string does not parse back to a
            // range.
            return IsEmpty ? "" : string.Format("{0}..{1}", Start, End);
        }
    }
}
