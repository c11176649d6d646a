/*
 * Extension methods that add LINQ-style helpers to any sequence: slicing, lexicographic
 * comparison, Maybe-returning lookups, index search, chunking, zipping, transposing, set
 * partitions, uniformity checks, min/max by key and products. Most helpers drive an enumerator by
 * hand so they can stop at the first deciding element. Slice and Chunk buffer the whole input
 * first. Index search goes through Enumerate, and Partitions converts the input to an SList and
 * recurses on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
// ReSharper disable ParameterTypeCanBeEnumerable.Global
// ReSharper disable MemberCanBePrivate.Global
namespace Calvalin.Util
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>([NotNull]this IEnumerable<T> input, [NotNull]Action<T> action)
        {
            foreach (var v in input) { action(v); }
        }

		/// <summary>
		/// Both bounds are resolved against the buffered count: null means the start or the end,
		/// and a negative value counts back from the end. With 5 items, from=-2 and to=null give
		/// indices 3..4. If from is not below to, the range [to, from) is returned reversed, so
		/// from=4, to=1 yields indices 3, 2, 1. Equal bounds give an empty result.
		/// </summary>
		public static IEnumerable<T> Slice<T>(this IEnumerable<T> input, int? from ,int? to)
		{
			var lst = new List<T>(input);
			if (from == null) from = 0;
			else if (from<0) from += lst.Count;

			if (to == null) to = lst.Count;
			else if (to<0) to += lst.Count;


			if (from<to)
				return lst.Skip(from.Value).Take(to.Value-from.Value);
			else
				return lst.Skip(to.Value).Take(from.Value-to.Value).Reverse();
		}

	    public static IEnumerable<T> OrderBy<T>([NotNull]this IEnumerable<T> input, [NotNull]IComparer<T> cmp) =>
			input.OrderBy(x => x, cmp);

		/// <summary>
		/// Lexicographic comparison: the first unequal pair decides. If one sequence is a prefix of
		/// the other, the shorter one ranks lower unless shortIsMore is set, so [1,2] against
		/// [1,2,3] gives -1, or 1 with shortIsMore. Equal length and equal items give 0.
		/// </summary>
		public static int CompareTo<T>([NotNull] this IEnumerable<T> a, [NotNull] IEnumerable<T> b, bool shortIsMore = false) where T : IComparable<T>
		{
			var ae = a.GetEnumerator();
			var be = b.GetEnumerator();

			while (true)
			{
				bool ah = ae.MoveNext();
				var bh = be.MoveNext();

				// Both enumerators have already been advanced, so running out on a alone, or on
				// both together, is settled here before any items are compared.
				if (!ah)
				{
					if (bh) return shortIsMore ? 1 : -1;
					return 0;
				}

				if (!bh)
				{
					return shortIsMore ? -1 : 1;
				}

				var cmp = ae.Current.CompareTo(be.Current);
				if (cmp != 0)
				{
					return cmp;
				}
			}
		}

		/// <summary>
		/// Same ordering rule as the overload above, but items are compared with the supplied
		/// comparer, so T need not implement IComparable.
		/// </summary>
		public static int CompareTo<T>([NotNull] this IEnumerable<T> a, [NotNull] IEnumerable<T> b, IComparer<T> cmp, bool shortIsMore = false)
		{
			var ae = a.GetEnumerator();
			var be = b.GetEnumerator();

			while (true)
			{
				bool ah = ae.MoveNext();
				var bh = be.MoveNext();

				if (!ah)
				{
					if (bh) return shortIsMore ? 1 : -1;
					return 0;
				}

				if (!bh)
				{
					return shortIsMore ? -1 : 1;
				}

				var c = cmp.Compare(ae.Current, be.Current);
				if (c != 0)
				{
					return c;
				}
			}
		}

	    /// <summary>
	    /// Lazily yields the first element seen for each key, in input order. Later elements whose
	    /// key is already in the set are dropped.
	    /// </summary>
	    public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
	    {
		    var keys = new HashSet<TKey>();
		    foreach (var element in source)
		    {
			    if (keys.Add(keySelector(element)))  yield return element;
		    }
	    }
	    /// <summary>
	    /// Returns default(Maybe&lt;T&gt;) for an empty sequence and never reads past the first
	    /// element.
	    /// </summary>
	    public static Maybe<T> MaybeFirst<T>([NotNull] this IEnumerable<T> input)
		{
			var e = input.GetEnumerator();
			if (!e.MoveNext()) return default(Maybe<T>);
			return new Maybe<T>(e.Current);
		}

	    [NotNull]
	    public static Maybe<T> MaybeFirst<T>([NotNull]this IEnumerable<T> input, [NotNull]Predicate<T> predicate)
	    {
		    var e = input.GetEnumerator();
		    while (e.MoveNext())
		    {
			    if (predicate(e.Current))   return new Maybe<T>(e.Current);
		    }
		    return default(Maybe<T>);
	    }

	    /// <summary>
	    /// Reads at most two elements and returns default(Maybe&lt;T&gt;) for both zero and more
	    /// than one.
	    /// </summary>
	    public static Maybe<T> MaybeSingle<T>([NotNull] this IEnumerable<T> input)
		{
			var e = input.GetEnumerator();
			if (!e.MoveNext()) return default(Maybe<T>);
			var v = e.Current;
			if (e.MoveNext()) return default(Maybe<T>);
			return new Maybe<T>(v);
		}

	    /// <summary>
	    /// After the first match it keeps scanning only to detect a second match, which makes the
	    /// result default(Maybe&lt;T&gt;). No match also gives default.
	    /// </summary>
	    public static Maybe<T> MaybeSingle<T>([NotNull]this IEnumerable<T> input, [NotNull]Predicate<T> predicate)
	    {
		    var e = input.GetEnumerator();
		    while (e.MoveNext())
		    {
			    if (predicate(e.Current))
			    {
				    var val = e.Current;
				    while (e.MoveNext())
				    {
					    if (predicate(e.Current))
					    {
						    return default(Maybe<T>);
					    }
				    }
				    return new Maybe<T>(val);
			    }
		    }
		    return default(Maybe<T>);
	    }

	    /// <summary>
	    /// Each Maybe is cast to a sequence, so the results of f are flattened into one stream of
	    /// values.
	    /// </summary>
	    public static IEnumerable<TB> SelectManyM<TA, TB>(this IEnumerable<TA> input, Func<TA, Maybe<TB>> f) => input.SelectMany(x => (IEnumerable<TB>)f(x));

	    public static T FirstOr<T>(this IEnumerable<T> input, T defaultValue)
	    {
			var e = input.GetEnumerator();
			if (!e.MoveNext()) return defaultValue;
			else return e.Current;
	    }

	    /// <summary>
	    /// Items are compared with Item.Equals(value), so every item that is checked before a match
	    /// must be non-null. Returns the first matching index, or -1.
	    /// </summary>
	    public static int IndexOf<T>(this IEnumerable<T> input, [NotNull] T value)
	    {
		    foreach (var x in input.Enumerate().Where(ie => ie.Item.Equals(value)))
		    {
			    return x.Index;
		    }
		    return -1;
	    }

		public static int IndexOf<T>(this IEnumerable<T> input, Func<T,bool> predicate)
		{
			foreach (var x in input.Enumerate().Where(ie => predicate(ie.Item)))
			{
				return x.Index;
			}
			return -1;
		}

		[NotNull]
	    public static IEnumerable<EnumerationItem<T>> Enumerate<T>([NotNull] this IEnumerable<T> input) =>
		    input.Enumerate(0, 1);

		[NotNull]
	    public static IEnumerable<EnumerationItem<T>> Enumerate<T>([NotNull] this IEnumerable<T> input, int start) => input.Enumerate(start, 1);

		[NotNull]
	    [ItemNotNull]
	    public static IEnumerable<EnumerationItem<T>> Enumerate<T>([NotNull] this IEnumerable<T> input, int start, int step)
	    {
		    var i = start;
		    foreach (var item in input)
		    {
			    yield return new EnumerationItem<T>(i, item);
			    i += step;
		    }
	    }

	    public static bool IsEmpty<T>([NotNull] this IEnumerable<T> input) => !input.Any();

	    public static bool IsSingle<T>([NotNull]this IEnumerable<T> input)
	    {
		    var e = input.GetEnumerator();
		    if (!e.MoveNext()) return false;
		    return !e.MoveNext();
	    }

	    /// <summary>
	    /// The do-while skips to the first match and returns false if there is none. Any later
	    /// match also makes the result false.
	    /// </summary>
	    public static bool IsSingle<T>([NotNull] this IEnumerable<T> input, Func<T, bool> predicate)
	    {
		    var e = input.GetEnumerator();
		    do
		    {
			    if (!e.MoveNext()) return false;
		    } while (!predicate(e.Current));

		    while (e.MoveNext())
		    {
			    if (predicate(e.Current)) return false;
		    }

		    return true;
	    }

		/// <summary>
		/// The size is checked here, outside the iterator, so a bad size throws at the call instead
		/// of at the first enumeration.
		/// </summary>
		[NotNull]
	    public static IEnumerable<T[]> Chunk<T>([NotNull]this IEnumerable<T> input, int chunkSize)
	    {
		    if (chunkSize <= 0) throw new ArgumentOutOfRangeException(nameof(chunkSize), "Chunk size must be larger than 0");
		    return ChunkGenerator(input, chunkSize);
	    }

	    [NotNull]
	    private static IEnumerable<T[]> ChunkGenerator<T>([NotNull] IEnumerable<T> input, int chunkSize)
	    {
		    // The input is buffered, so it is read once even when it is a lazy query. Seven items
		    // in chunks of 3 give [0..2], [3..5] and a short last chunk [6].
		    var data = input.ToArray();
		    var len = data.Length;

		    var i = 0;
		    while (i + chunkSize <= len)
		    {
			    var ch = new T[chunkSize];
			    for (var j = 0; j < chunkSize; j++)
			    {
				    ch[j] = data[i + j];
			    }
			    yield return ch;
			    i += chunkSize;
		    }
		    if (i != len)
			    yield return data.Skip(i).ToArray();
	    }

	    /// <summary>
	    /// Stops at the shorter sequence. The first sequence is advanced before the second, so when
	    /// the first runs out, the second is not advanced again.
	    /// </summary>
	    [NotNull]
	    public static IEnumerable<Pair<TA, TB>> Zip<TA, TB>([NotNull] this IEnumerable<TA> input, IEnumerable<TB> second)
	    {
		    var e1 = input.GetEnumerator();
		    var e2 = second.GetEnumerator();
		    while (true)
		    {
			    if (!e1.MoveNext()) yield break;
			    if (!e2.MoveNext()) yield break;
			    yield return new Pair<TA, TB>(e1.Current, e2.Current);
		    }
	    }

	    [NotNull]
	    public static Dictionary<TA, TB> ZipToDictionary<TA, TB>([NotNull] this IEnumerable<TA> input, IEnumerable<TB> second)
	    {
		    var d = new Dictionary<TA,TB>();
		    foreach (var p in Zip(input, second))
		    {
			    // The indexer is used, so a repeated key silently keeps the value paired with its
			    // last occurrence.
			    d[p.First] = p.Second;
		    }
		    return d;
	    }

	    [NotNull]
	    public static IEnumerable<IEnumerable<T>> Transpose<T>([NotNull] this IEnumerable<IEnumerable<T>> input)
	    {
		    // One enumerator is kept per row. Each pass takes the next item from every live row
		    // and drops exhausted rows. Ragged rows such as [[1,2],[3]] give [1,3] then [2].
		    var lst = input.Select(x => x.GetEnumerator()).ToList();
		    while (lst.Any())
		    {
			    var lstcur = new List<T>();
			    // The loop walks a copy because rows are removed from lst during the pass, and
			    // removing from the list being enumerated would throw.
			    foreach (var l in lst.ToList())
			    {
				    if (l.MoveNext())
				    {
					    lstcur.Add(l.Current);
				    }
				    else
				    {
					    lst.Remove(l);
				    }
			    }
			    // The last pass, which only removes rows, collects nothing and is not yielded.
			    if (lstcur.Count > 0) yield return lstcur;
		    }
    }

		/// <summary>
		/// Builds every set partition recursively. For each partition of the tail, x is either put
		/// in a new singleton block or added to one existing block. For [a,b] the tail [b] gives
		/// [[b]], which yields [[a],[b]] and [[a,b]]. Three items give 5 partitions.
		/// </summary>
		static IEnumerable<SList<SList<T>>> Partitions<T>(SList<T> input)
		{
			if (input.IsNil)
				yield return new SList<SList<T>>();
			else
			{
				T x = input.Head;
				// The tail partitions are materialized because both loops below walk them.
				var ysss = Partitions(input.Tail).ToList();
				foreach (var yss in ysss) {
					yield return new SList<T>(new[] { x }).Cons(yss);
				}
				foreach (var yss in ysss)
				{
					for (int ix = 0; ix < yss.Count(); ix++)
					{
						var c1 = yss.Take(ix);
						var c2 = new SList<SList<T>>(new []{x.Cons(yss.ElementAt(ix))});
						var c3 = yss.Skip(ix+1);
						yield return c1.Concat(c2).Concat(c3);
					}
				}
			}
		}

	    [NotNull]
	    public static IEnumerable<IEnumerable<IEnumerable<T>>> Partitions<T>(this IEnumerable<T> input) =>
		    Partitions(input.ToSList());

	    [NotNull]
	    public static IEnumerable<T> Flatten<T>([NotNull] this IEnumerable<IEnumerable<T>> input) =>
		    input.SelectMany(e => e);

	    [NotNull]
	    public static IEnumerable<T> USelect<T>(this System.Collections.IEnumerable input, [NotNull]Func<object, T> func) => input.Cast<object>().Select(ob => func(ob));

		/// <summary>
		/// Compares every element with the first one, so the first element must be non-null. Empty
		/// and one-element inputs count as homogeneous.
		/// </summary>
		public static bool IsHomogeneous<T>(this IEnumerable<T> input) where T : IEquatable<T>
	    {
		    var hasFirst = false;
		    T firstElement = default;
		    foreach (var ie in input)
		    {
			    if (hasFirst)
			    {
				    if (firstElement.Equals(ie)) continue;
				    return false;
			    }
			    firstElement = ie;
			    hasFirst = true;
		    }
		    return true;
	    }

		/// <summary>
		/// True when no element repeats. Stops at the first duplicate, and an empty input gives
		/// true.
		/// </summary>
		public static bool IsHeterogeneous<T>(this IEnumerable<T> input) where T : IEquatable<T>
		{
			var hs = new HashSet<T>();
			foreach (var i in input)
			{
				if (hs.Contains(i)) return false;
				hs.Add(i);
			}
			return true;
		}

	    public static bool IsHomogeneous<T>(this IEnumerable<T> input, Func<T,T,bool> eq)
	    {
		    var hasFirst = false;
		    T firstElement = default;
		    foreach (var ie in input)
		    {
			    if (hasFirst)
			    {
				    if (eq(firstElement, ie)) continue;
				    return false;
			    }
			    firstElement = ie;
			    hasFirst = true;
		    }
		    return true;
	    }

		/// <summary>
		/// Returns default(T) for an empty input. The strict &lt; keeps the earliest of tied
		/// minima, and proj is called again on the current minimum at every step.
		/// </summary>
		public static T MinBy<T, TT>(this IEnumerable<T> input, Func<T, TT> proj) where TT : IComparable<TT>
		{
			var e = input.GetEnumerator();
			if (!e.MoveNext()) return default;
			var min = e.Current;
			while (e.MoveNext())
			{
				if (proj(e.Current).CompareTo(proj(min)) < 0) min = e.Current;
			}
			return min;
		}

		/// <summary>
		/// The comparer decides the order even though TT still has to be comparable. Empty input
		/// and ties behave as in the overload above.
		/// </summary>
		public static T MinBy<T, TT>(this IEnumerable<T> input, Func<T, TT> proj, IComparer<TT> cmp) where TT : IComparable<TT>
		{
			var e = input.GetEnumerator();
			if (!e.MoveNext()) return default;
			var min = e.Current;
			while (e.MoveNext())
			{
				if (cmp.Compare(proj(e.Current), proj(min)) < 0) min = e.Current;
			}
			return min;
		}

		/// <summary>
		/// Mirror of MinBy: the strict &gt; keeps the earliest of tied maxima, and an empty input
		/// gives default(T).
		/// </summary>
		public static T MaxBy<T, TT>(this IEnumerable<T> input, Func<T, TT> proj) where TT : IComparable<TT>
		{
			var e = input.GetEnumerator();
			if (!e.MoveNext()) return default;
			var max = e.Current;
			while (e.MoveNext())
			{
				if (proj(e.Current).CompareTo(proj(max)) > 0) max = e.Current;
			}
			return max;
		}

	    public static T MaxBy<T, TT>(this IEnumerable<T> input, Func<T, TT> proj, IComparer<TT> cmp) where TT : IComparable<TT>
	    {
		    var e = input.GetEnumerator();
		    if (!e.MoveNext()) return default;
		    var max = e.Current;
		    while (e.MoveNext())
		    {
			    if (cmp.Compare(proj(e.Current), proj(max)) > 0) max = e.Current;
		    }
		    return max;
	    }


		/// <summary>
		/// Elements that project to equal values collapse into one set entry.
		/// </summary>
		public static HashSet<TB> ToHashSet<TA, TB>(this IEnumerable<TA> input, Func<TA, TB> f) => new HashSet<TB>(input.Select(f));

	    /// <summary>
	    /// An empty input gives 1. The int products wrap on overflow under the default unchecked
	    /// context.
	    /// </summary>
	    public static int Product(this IEnumerable<int> input) => input.Aggregate(1, (x, y) => x * y);
	    public static double Product(this IEnumerable<double> input) => input.Aggregate(1.0, (x, y) => x * y);
	    public static int Product<T>(this IEnumerable<T> input, Func<T,int> f) => input.Aggregate(1, (x, y) => x * f(y));
	    public static double Product<T>(this IEnumerable<T> input, Func<T,double> f) => input.Aggregate(1.0, (x, y) => x * f(y));
    }
}
