using System.Collections.Generic;

namespace Calvalin.Util
{
    /// <summary>
    /// Natural order: runs of digits compare by numeric value, so "a2" sorts before "a10".
    /// </summary>
    public class NumericStringComparer : IComparer<string>
    {
        /// <summary>
        /// Advances i past the digit run. char.IsNumber accepts non-ASCII numerics as well, and
        /// long runs overflow int without a check.
        /// </summary>
        private static int ScanNumber(string s, ref int i)
        {
            int result = 0;
            do
            {
                result = result * 10 + (s[i] - '0');
            }
            while (++i < s.Length && char.IsNumber(s[i]));

            return result;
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
                
                // At every position where both arrays have a number - scan the entire number sequence as an integer, and
                // compare the results.
                if (isNumberX && isNumberY)
                {
                    var ix = ScanNumber(x, ref i);
                    var jy = ScanNumber(y, ref j);

                    // Equal numbers with different digit runs, such as "01" and "1", compare as
                    // equal here and comparison goes on.
                    if (ix == jy)
                        continue;
                    
                    return ix.CompareTo(jy) <= 0 ? -1 : 1;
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
