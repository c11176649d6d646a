namespace Calvalin.Util {
  using System;
  using System.Collections.Generic;

  public static class MaybeExtensions {
    /// <summary>
    /// Converts a maybe with a reference type to an object (which will be null if no value.)
    /// </summary>
    public static T ToObject<T>(this Maybe<T> maybe) where T : class {
      return maybe.HasValue ? maybe.Value : null;
    }

    /// <summary>
    /// Converts a maybe with a value type to a nullable type.
    /// </summary>
    public static T? ToNullable<T>(this Maybe<T> maybe) where T : struct {
      // Converts back to a nullable so Nothing becomes null rather than default(T).
      return maybe.HasValue ? maybe.Value : new T?();
    }

    /// <summary>
    /// Converts a maybe to a value type, with default value if no value.
    /// </summary>
    public static T ToValue<T>(this Maybe<T> maybe) where T : struct {
      // Nothing and a held default(T) give the same result here.
      return maybe.FromMaybe(default(T));
    }

    /// <summary>
    /// Converts a nullable to a maybe.
    /// </summary>
    public static Maybe<T> ToMaybe<T>(this T? nullable) where T : struct {
      return nullable.HasValue ? new Maybe<T>(nullable.Value) : new Maybe<T>();
    }
    
    /// <summary>
    /// Converts an object to a maybe (use for classes only!)
    /// </summary>
    public static Maybe<T> ToMaybe<T>(this T obj) where T : class {
      return obj != null ? new Maybe<T>(obj) : new Maybe<T>();
    }

    /// <summary>
    /// Nothing orders before any value, and two Nothings are equal.
    /// </summary>
    public static int CompareTo<T>(this Maybe<T> obj, Maybe<T> other) where T : IComparable<T> {
      if (obj.HasValue && other.HasValue) {
        return obj.Value.CompareTo(other.Value);
      }
      if (obj.HasValue) {
        return 1;
      }
      if (other.HasValue) {
        return -1;
      }
      return 0;
    }
  
    // Query operators, so that "from x in m ... select" stays a Maybe.
    public static Maybe<TR> Select<T, TR>(this Maybe<T> maybe, Func<T, TR> f) {
      return maybe.Map(f);
    }

    public static Maybe<TR> SelectMany<T, TC, TR>(this Maybe<T> maybe, Func<T, Maybe<TC>> f, Func<T, TC, TR> result) {
      return maybe.Bind(x => f(x).Map(y => result(x, y)));
    }

    public static Maybe<T> Where<T>(this Maybe<T> maybe, Func<T, bool> predicate) {
      return maybe.Filter(predicate);
    }

    public static Maybe<TV> Get<TK, TV>(this IReadOnlyDictionary<TK, TV> dictionary, TK key) {
      TV value;
      return dictionary.TryGetValue(key, out value) ? new Maybe<TV>(value) : new Maybe<TV>();
    }

    public static TV Get<TK, TV>(this IReadOnlyDictionary<TK, TV> dictionary, TK key, TV defaultValue) {
      TV value;
      return dictionary.TryGetValue(key, out value) ? value : defaultValue;
    }
  }

}
