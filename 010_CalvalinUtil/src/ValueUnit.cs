/*
 * Formats a value with a unit, stepping the unit's SI prefix by factors of 1000 until the
 * magnitude fits, and prints three significant digits in invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Calvalin.Util
{
    public static class ValueUnit
    {
        /// <summary>
        /// Ordered from largest to smallest prefix, each step a factor of 1000; '.' marks a bare
        /// unit with no prefix.
        /// </summary>
        private static readonly List<char> SiPrefixes = new List<char>
        {
            'Y',
            'Z',
            'E',
            'P',
            'T',
            'G',
            'M',
            'k',
            '.',
            'm',
            'µ',
            'n',
            'p',
            'f',
            'a',
            'z',
            'y',
        };

        public static string GetCorrectUnit(double value, string unit)
        {
            var si = SiPrefixes.IndexOf(GetSiPrefix(unit));
            // Prefixes at either end of the list, 'Y' or 'y', are never rescaled, so the index
            // never leaves the list; zero is printed as it is.
            if (si > 0 && si < SiPrefixes.Count - 1)
            {
                // Rescales until the magnitude is in [0.1, 1000), e.g. 1500 with "m" becomes "1.5km",
                // and 0.05 with "V" becomes "50mV".
                if (value != 0 && (Math.Abs(value) >= 1000 || Math.Abs(value) < 1.0/10))
                {
                    if (Math.Abs(value) >= 1)
                    {
                        return GetCorrectUnit(value/1000, ChangeUnitPrefix(unit, si - 1));
                    }
                    // Example: 0.00002 with "kg" becomes 0.02 with "g", then 20 with "mg".
                    return GetCorrectUnit(value*1000, ChangeUnitPrefix(unit, si + 1));
                }
            }   
            return string.Format(CultureInfo.InvariantCulture, "{0:G3}{1}", value, unit);
        }

        private static char GetSiPrefix(string unit)
        {
            // An empty unit, or a one-character unit such as "m", counts as a bare unit, not as a prefix.
            if (unit.Length <= 1)
            {
                return '.';
            }

            return !SiPrefixes.Contains(unit[0]) ? '.' : unit[0];
        }

        private static string ChangeUnitPrefix (string unit, int i)
        {
            var newPrefix = SiPrefixes[i];
            var idx = HasPrefix(unit) ? 1 : 0;
            // Any old prefix is dropped, and the '.' entry leaves the bare unit.
            return newPrefix == '.' ? unit.Substring(idx) : string.Format("{0}{1}", newPrefix, unit.Substring(idx));
        }

        private static bool HasPrefix(string unit)
        {
            return GetSiPrefix(unit) != '.';
        }
    }
}
