/*
 * List helpers over SList: Cons and Snoc both add an element at the front, differing only in
 * argument order; Take and Concat copy cells, while Skip and Concat share the remaining tail.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.Util
{
    public static class SListExtensions
    {
        public static SList<T> ToSList<T>(this IEnumerable<T> input)
        {
            return new SList<T>(input);
        }

        public static SList<T> Cons<T>(this T head, SList<T> input)
        {
            return new SList<T>(head, input);
        }

        public static SList<T> Snoc<T>(this SList<T> input, T head)
        {
            return new SList<T>(head, input);
        }

        public static SList<T> Take<T>(this SList<T> input, int count)
        {
            // A negative count never reaches 0, so the whole list is copied.
            return input.IsNil || count == 0
                ? new SList<T>()
                : new SList<T>(input.Head, input.Tail.Take(count - 1));
        }

        public static SList<T> Skip<T>(this SList<T> input, int count)
        {
            // A negative count walks to the end and returns the empty list.
            return input.IsNil || count == 0
                ? input
                : input.Tail.Skip(count - 1);
        }

        public static SList<T> Concat<T>(this SList<T> input, SList<T> other)
        {
            return input.IsNil
                ? other
                : new SList<T>(input.Head, input.Tail.Concat(other));
        }
    }
}
