using System;

namespace Calvalin.Util
{
    public static class EMath
    {
        /// <summary>
        /// True when a and b differ by at most absTol, or by at most relTol times the larger
        /// magnitude (the smaller one when strong is set).
        /// </summary>
        public static bool IsClose(this double a, double b, double relTol = 1e-9, double absTol = 1e-12, bool strong = false)
        {
            if (a == b)
            {
                return true;
            }
            var scale = strong ? Math.Min(Math.Abs(a), Math.Abs(b)) : Math.Max(Math.Abs(a), Math.Abs(b));
            var diff = Math.Abs(a - b);
            return diff <= absTol || diff <= relTol * scale;
        }

        /// <summary>
        /// The remainder of a divided by b, never negative for a positive b: Mod(-1, 8) = 7.
        /// </summary>
        public static int Mod(int a, int b)
        {
            var r = a % b;
            return r < 0 ? r + Math.Abs(b) : r;
        }

        public static int Saturate(int min, int value, int max)
        {
            return Math.Max(min, Math.Min(value, max));
        }

        public static double Saturate(double min, double value, double max)
        {
            return Math.Max(min, Math.Min(value, max));
        }
    }
}
