/*
 * An optional value stored as a flag plus a value, with mapping, chaining, filtering and fallback
 * operations that skip their functions when empty. It enumerates as zero or one item, so foreach
 * and LINQ work on it. Two instances compare equal when both are empty or both hold equal values.
 */
namespace Calvalin.Util {
  using System;
  using System.Collections;
  using System.Collections.Generic;

  /// <summary>
  /// Represents a value which may or may not be set.
  /// </summary>
  public struct Maybe<T> : IEnumerable<T>, IEquatable<Maybe<T>> {
    /// <summary>
    /// A default-initialised struct has this flag false, so default(Maybe&lt;T&gt;) and new
    /// Maybe&lt;T&gt;() are both Nothing.
    /// </summary>
    private readonly bool _hasValue;
    private readonly T _value;

    /// <summary>
    /// True if a value exists.
    /// </summary>
    public bool HasValue => _hasValue;

    /// <summary>
    /// Gets value, throws if no value.
    /// </summary>
    /// <exception cref="InvalidOperationException">if no value.</exception>
    public T Value {
      get {
        if (!_hasValue) {
          throw new InvalidOperationException("Value does not exist");
        }
        return _value;
      }
    }

    /// <summary>
    /// Constructs a maybe value holding the given value.
    /// </summary>
    public Maybe(T value) {
      _value = value;
      _hasValue = true;
    }

    public static Maybe<T> Nothing => new Maybe<T>();

    public static implicit operator Maybe<T>(Maybe.NothingValue nothing) {
      return new Maybe<T>();
    }

    public Maybe<TR> Map<TR>(Func<T, TR> f) {
      return _hasValue ? new Maybe<TR>(f(_value)) : new Maybe<TR>();
    }

    public Maybe<TR> Bind<TR>(Func<T, Maybe<TR>> f) {
      return _hasValue ? f(_value) : new Maybe<TR>();
    }

    /// <summary>
    /// Overload for reference-type results: a null returned by f yields Nothing rather than a Maybe
    /// holding null.
    /// </summary>
    public Maybe<TR> Bind<TR>(Func<T, TR> f) where TR : class {
      if (_hasValue) {
        var val = f(_value);
        if (val != null) {
          return new Maybe<TR>(val);
        }
      }
      return new Maybe<TR>();
    }

    public Maybe<T> Filter(Func<T, bool> f) {
      return _hasValue && f(_value) ? this : new Maybe<T>();
    }

    public Maybe<TR> OfType<TR>() {
      // The cast through object compiles for any pair of type parameters. A value that is not a TR
      // gives Nothing.
      return _hasValue && _value is TR ? new Maybe<TR>((TR)(object)_value) : default(Maybe<TR>);
    }

    public Maybe<T> Coalesce(Maybe<T> other) {
      return _hasValue ? this : other;
    }

    public Maybe<T> Coalesce(Func<Maybe<T>> f) {
      // f runs only when this Maybe is empty, so the fallback is built only when it is needed.
      return _hasValue ? this : f();
    }

    public T FromMaybe(T defaultValue) {
      return HasValue ? Value : defaultValue;
    }

    public IEnumerator<T> GetEnumerator() {
      return Walk().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    private IEnumerable<T> Walk() {
      if (_hasValue) {
        yield return _value;
      }
    }

    public bool Equals(Maybe<T> other) {
      if (!_hasValue && !other._hasValue) {
        return true;
      }
      if (!_hasValue || !other._hasValue) {
        return false;
      }
      return _value.Equals(other._value);
    }

    public override bool Equals(object obj) {
      if (ReferenceEquals(null, obj)) {
        return false;
      }
      return obj is Maybe<T> && Equals((Maybe<T>)obj);
    }

    public override int GetHashCode() {
      // Nothing hashes to 0. Present values are offset before scaling, so a value whose hash is 0
      // gives (0 + 5) * 397 = 1985 and does not collide with Nothing.
      return _hasValue ? (_value.GetHashCode() + 5) * 397 : 0;
    }

    public override string ToString() {
      return $"{(_hasValue ? $"Just({_value})" : "Nothing")}";
    }

    public static bool operator ==(Maybe<T> a, Maybe<T> b) {
      return a.Equals(b);
    }
    
    public static bool operator !=(Maybe<T> a, Maybe<T> b) {
      return !a.Equals(b);
    }
  }
}
