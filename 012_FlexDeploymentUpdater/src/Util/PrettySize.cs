/*
 * Formats a byte count as a short human-readable size in B, KB, MB, GB or TB, using 1024-based
 * units.
 */
using System;
namespace Flex.Deployment.Updater.Util
{
    internal static class PrettySize
    {
        private const long Kb = 1024;
        private const long Mb = 1048576;
        private const long Gb = 1073741824;
        private const long Tb = 1099511627776;
        /// <summary>
        /// Tries units from largest to smallest and uses the first whose rounded value is strictly
        /// above 1. With 0 decimals, 1468006 bytes rounds to 1 MB, which fails the check, so the
        /// result is "1434 KB". Exactly 1024 gives "1024 B".
        /// </summary>
        public static string ToString(long value, int numDecimals = 0)
        {
            var tb = Math.Round(value / (double)Tb, numDecimals);
            if (tb > 1)
            {
                return $"{tb} TB";
            }
            var gb = Math.Round(value / (double)Gb, numDecimals);
            if (gb > 1)
            {
                return $"{gb} GB";
            }
            var mb = Math.Round(value / (double)Mb, numDecimals);
            if (mb > 1)
            {
                return $"{mb} MB";
            }
            var kb = Math.Round(value / (double)Kb, numDecimals);
            if (kb > 1)
            {
                return $"{kb} KB";
            }
            return $"{Math.Round((double)value, numDecimals)} B";
        }
    }
}
