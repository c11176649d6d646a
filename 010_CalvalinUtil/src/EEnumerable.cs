using System.Collections.Generic;

namespace Calvalin.Util
{
    public static class EEnumerable
    {
        /// <summary>
        /// Generates an infinite range of integers starting from start. This generated "range" is infinite! There is
        /// no end check in this range.
        /// </summary>
        /// <param name="start">Start</param>
        public static IEnumerable<int> Range(int start)
        {
            return new InfiniteRangeEnumerable(start);
        }

        /// <summary>
        /// Generates an infinite range of integers starting from 0. This generated "range" is infinite! There is
        /// no end check in this range.
        /// </summary>
        public static IEnumerable<int> Range()
        {
            return new InfiniteRangeEnumerable(0);
        }

        /// <summary>
        /// Each GetEnumerator call returns a fresh enumerator, so the sequence can be enumerated
        /// several times, each time from the start.
        /// </summary>
        private class InfiniteRangeEnumerable : IEnumerable<int>
        {
            private readonly int _start;

            public InfiniteRangeEnumerable(int start)
            {
                _start = start;
            }

            public IEnumerator<int> GetEnumerator()
            {
                return new InfiniteRangeEnumerator(_start);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return new InfiniteRangeEnumerator(_start);
            }
        }

        private class InfiniteRangeEnumerator : IEnumerator<int>
        {
            private readonly int _start;

            public int Current { get; private set; }

            public InfiniteRangeEnumerator(int start)
            {
                _start = start;
                // Starts one below the first value because MoveNext increments before the first
                // read; with start 5, Current is 4 until the first MoveNext, then 5.
                Current = _start - 1;
            }

            public bool MoveNext()
            {
                // Overflows past int.MaxValue: unchecked arithmetic wraps to int.MinValue, checked
                // arithmetic throws.
                Current++;
                // Never returns false, so the sequence only ends when the caller stops, for
                // example with Take or Zip.
                return true;
            }

            /// <summary>
            /// Reset puts the enumerator back so the next MoveNext yields the start value again.
            /// </summary>
            public void Reset()
            {
                Current = _start - 1;
            }

            object System.Collections.IEnumerator.Current => Current;

            public void Dispose()
            {
            }
        }
    }
}
