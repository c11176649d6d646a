/*
 * Adapts a comparison delegate to IComparer<T> and combines several comparison results
 * lexicographically.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.Util
{
    public class Comparer<T> : IComparer<T>
    {
        private readonly Func<T, T, int> _cmp;

        public Comparer(Func<T, T, int> cmp)
        {
            _cmp = cmp;
        }

        public int Compare(T x, T y)
        {
            return _cmp.Invoke(x, y);
        }
    }

    public static class Ordering
    {
        /// <summary>
        /// The first non-zero result decides and is reduced to -1 or 1, so Join(0, -5, 3) is -1.
        /// All zeros, or no arguments, give 0.
        /// </summary>
        public static int Join(params int[] args)
        {
            var first = args.FirstOrDefault(a => a != 0);
            if (first < 0) {
                return -1;
            }

            return first > 0 ? 1 : 0;
        }
    }
}
