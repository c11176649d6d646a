/*
 * Static helpers for Maybe<T>: an untyped Nothing value, a filter that unwraps present values, and
 * aggregate extensions that return Nothing for an empty sequence rather than throwing or supplying
 * a zero.
 */
namespace Calvalin.Util {
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public static class Maybe {
    /// <summary>
    /// An untyped Nothing that converts to Nothing of any Maybe&lt;T&gt;.
    /// </summary>
    public static NothingValue Nothing => default(NothingValue);

    /// <summary>
    /// Empty marker type; the implicit conversion in Maybe&lt;T&gt; turns it into Nothing of
    /// whatever type is required.
    /// </summary>
    public struct NothingValue {
    }

    public static IEnumerable<T> CatMaybes<T>(IEnumerable<Maybe<T>> input) {
      return input.Where(x => x.HasValue).Select(x => x.Value);
    }

    public static Maybe<T> MaybeAggregate<T>(this IEnumerable<T> input, Func<T, T, T> f) {
      // The first element seeds the result and each later element is folded in with f. Summing [3,
      // 4, 5] gives Just(12), an empty input gives Nothing, and a single element is returned
      // without calling f.
      var noValue = true;
      var result = default(T);
      foreach (var t in input) {
        if (noValue) {
          result = t;
          noValue = false;
        }
        else {
          result = f(result, t);
        }
      }
      return noValue ? new Maybe<T>() : new Maybe<T>(result);
    }

    public static Maybe<int> MaybeSum(this IEnumerable<int> input) {
      return input.MaybeAggregate((x, y) => x + y);
    }

    public static Maybe<double> MaybeSum(this IEnumerable<double> input) {
      return input.MaybeAggregate((x, y) => x + y);
    }

    public static Maybe<int> MaybeProduct(this IEnumerable<int> input) {
      return input.MaybeAggregate((x, y) => x * y);
    }

    public static Maybe<double> MaybeProduct(this IEnumerable<double> input) {
      return input.MaybeAggregate((x, y) => x * y);
    }

    public static Maybe<T> MaybeMin<T>(this IEnumerable<T> input) where T : IComparable<T> {
      // On a tie the earlier element wins; MaybeMax below also keeps the earlier one.
      return input.MaybeAggregate((x, y) => x.CompareTo(y) <= 0 ? x : y);
    }

    public static Maybe<int> MaybeMin(this IEnumerable<int> input) {
      return input.MaybeAggregate(Math.Min);
    }

    public static Maybe<double> MaybeMin(this IEnumerable<double> input) {
      return input.MaybeAggregate(Math.Min);
    }

    public static Maybe<T> MaybeMax<T>(this IEnumerable<T> input) where T : IComparable<T> {
      return input.MaybeAggregate((x, y) => x.CompareTo(y) >= 0 ? x : y);
    }

    public static Maybe<int> MaybeMax(this IEnumerable<int> input) {
      return input.MaybeAggregate(Math.Max);
    }

    public static Maybe<double> MaybeMax(this IEnumerable<double> input) {
      return input.MaybeAggregate(Math.Max);
    }
  }
}
