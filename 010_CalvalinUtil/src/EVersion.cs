/*
 * Holds a version as major, minor and patch numbers plus an optional suffix, parsed from text such
 * as "1.2.3-beta" and printed back in that form. Text that does not match the pattern becomes
 * 0.0.0 with the whole text kept as the suffix. Equality and ordering use all four parts.
 * FunctionEquals compares only major and minor, and the Any wildcard matches every version there.
 */
using System;
using System.Text.RegularExpressions;
using JetBrains.Annotations;

namespace Calvalin.Util
{
    /// <summary>
    ///     Represents a semantic version.
    /// </summary>
    public struct EVersion : IEquatable<EVersion>, IComparable<EVersion>
    {
        public readonly int Major;
        public readonly int Minor;
        public readonly int PatchLevel;
        public readonly string Suffix;

        /// <summary>
        /// The match-any flag affects only FunctionEquals; Equals and CompareTo still treat this
        /// value as -1.-1.-1 with suffix "*".
        /// </summary>
        public static readonly EVersion Any = new EVersion(-1, -1, -1, "*", matchAny: true);

        /// <summary>
        /// The hyphen is optional, so "1.2.3beta" yields suffix "beta", and the suffix group may be
        /// empty.
        /// </summary>
        private static readonly Regex VersionPattern = new Regex(@"^(\d+)\.(\d+)\.(\d+)-?(.*)$");

        private readonly bool _matchAny;

        private EVersion(int major, int minor, int patchLevel, string suffix, bool matchAny)
        {
            Major = major;
            Minor = minor;
            PatchLevel = patchLevel;
            Suffix = suffix;
            _matchAny = matchAny;
        }

        /// <summary>
        ///     Parses an EVer from a version string.
        /// </summary>
        [Pure]
        public static EVersion Parse(string version)
        {
            var match = VersionPattern.Match(version);
            if (!match.Success)
                return new EVersion(0, 0, 0, version, matchAny: false);
            // A digit run too large for int makes int.Parse throw OverflowException.
            return new EVersion(int.Parse(match.Groups[1].Value), int.Parse(match.Groups[2].Value), int.Parse(match.Groups[3].Value), match.Groups[4].Value, matchAny: false);
        }

        /// <summary>
        ///     Returns true if the other version has the same major and minor version numbers.
        /// </summary>
        [Pure]
        public bool FunctionEquals(EVersion other)
        {
            return _matchAny || other._matchAny || Major == other.Major && Minor == other.Minor;
        }

        [Pure]
        public bool Equals(EVersion other)
        {
            return Major == other.Major && Minor == other.Minor && PatchLevel == other.PatchLevel && Suffix == other.Suffix;
        }

        public static bool operator ==(EVersion a, EVersion b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(EVersion a, EVersion b)
        {
            return !a.Equals(b);
        }

        public int CompareTo(EVersion other)
        {
            // The part comparisons are passed in the order major, minor, patch, suffix. An empty
            // suffix ranks above a non-empty one, so 1.2.3 > 1.2.3-beta. Two suffixes compare
            // ordinally, so "rc10" sorts before "rc2".
            return Ordering.Join(
                       Major.CompareTo(other.Major),
                       Minor.CompareTo(other.Minor),
                       PatchLevel.CompareTo(other.PatchLevel),
                       string.IsNullOrEmpty(Suffix) != string.IsNullOrEmpty(other.Suffix)
                           ? (string.IsNullOrEmpty(Suffix) ? 1 : -1)
                           : string.Compare(Suffix, other.Suffix, StringComparison.Ordinal)
                   );
        }

        public static bool operator >(EVersion a, EVersion b)
        {
            return a.CompareTo(b) > 0;
        }

        public static bool operator <(EVersion a, EVersion b)
        {
            return a.CompareTo(b) < 0;
        }

        public static bool operator >=(EVersion a, EVersion b)
        {
            return a.CompareTo(b) >= 0;
        }

        public static bool operator <=(EVersion a, EVersion b)
        {
            return a.CompareTo(b) <= 0;
        }

        public override string ToString()
        {
            // Parse("1.2.3beta") prints as "1.2.3-beta", and unparsed text "abc" prints as
            // "0.0.0-abc".
            return $"{Major}.{Minor}.{PatchLevel}{(string.IsNullOrEmpty(Suffix) ? "" : "-" + Suffix)}";
        }
    }
}
