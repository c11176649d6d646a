using System.Collections.Generic;

namespace Calvalin.Util
{
    /// <summary>
    /// Natural order: runs of digits compare by numeric value, so "a2" sorts before "a10".
    /// </summary>
    public class NumericStringComparer : IComparer<string>
    {
        /// <summary>
        /// Advances i past the digit run. char.IsNumber accepts non-ASCII numerics as well.
        /// </summary>
        private static void ScanNumber(string s, ref int i)
        {
            do
            {
                ++i;
            }
            while (i < s.Length && char.IsNumber(s[i]));
        }

        /// <summary>
        /// Compares the digit runs x[xs..xe) and y[ys..ye) by numeric value without converting them.
        /// </summary>
        private static int CompareDigitRuns(string x, int xs, int xe, string y, int ys, int ye)
        {
            while (xs < xe - 1 && x[xs] == '0') xs++;
            while (ys < ye - 1 && y[ys] == '0') ys++;
            if (xe - xs != ye - ys)
                return xe - xs < ye - ys ? -1 : 1;
            for (; xs < xe; xs++, ys++)
            {
                if (x[xs] != y[ys])
                    return x[xs] < y[ys] ? -1 : 1;
            }
            return 0;
        }

        /// <summary>
        /// null sorts before any string, and two nulls are equal.
        /// </summary>
        public int Compare(string x, string y)
        {
            // Handle obvious corner cases first.
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
            {
                return 0;
            }

            if (ReferenceEquals(x, null))
            {
                return -1;
            }

            if (ReferenceEquals(y, null))
            {
                return 1;
            }
            
            // We reached this point - no nulls.

            int i = 0;
            int j = 0;
            // The core of the algorithm - iterate both character arrays until one of them is exhausted.
            while (true)
            {
                if (i >= x.Length && j >= y.Length)
                {
                    return 0;
                }

                // When one string is a prefix of the other, the shorter one sorts first.
                if (i >= x.Length)
                {
                    return -1;
                }
                
                if (j >= y.Length)
                {
                    return 1;
                }

                var cx = x[i];
                var cy = y[j];
                
                var isNumberX = char.IsNumber(cx);
                var isNumberY = char.IsNumber(cy);
                
                // At every position where both arrays have a number - scan the entire number sequence, and
                // compare the digit runs by value.
                if (isNumberX && isNumberY)
                {
                    var si = i;
                    var sj = j;
                    ScanNumber(x, ref i);
                    ScanNumber(y, ref j);
                    var cmp = CompareDigitRuns(x, si, i, y, sj, j);

                    // Equal numbers with different digit runs, such as "01" and "1", compare as
                    // equal here and comparison goes on.
                    if (cmp == 0)
                        continue;
                    
                    return cmp;
                }
                
                // Otherwise compare them as characters.
                if (cx != cy)
                {
                    return cx.CompareTo(cy) <= 0 ? -1 : 1;
                }

                ++i;
                ++j;
            }
        }
    }
}
