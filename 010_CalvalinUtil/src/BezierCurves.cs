/*
 * Samples a cubic Bézier curve as a lazily evaluated sequence of n points, computing X and Y
 * independently with the same polynomial.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.Util
{
    public static class BezierCurves
    {
        /// <summary>
        /// t runs from 0 to 1 inclusive, so n = 5 gives t = 0, 0.25, 0.5, 0.75, 1. p1 and p2 are
        /// the end points, and b and c are the control points.
        /// </summary>
        public static IEnumerable<BezierPoint> Cubic (BezierPoint p1, BezierPoint p2, BezierPoint b, BezierPoint c, int n = 100)
            => Enumerable.Range (0, n).Select (i => (double)i / (n - 1)).Select (t => new BezierPoint (CubicValue (p1.X, p2.X, b.X, c.X, t), CubicValue (p1.Y, p2.Y, b.Y, c.Y, t)));
        /// <summary>
        /// Bernstein form: t = 0 gives p1 and t = 1 gives p2.
        /// </summary>
        private static double CubicValue (double p1, double p2, double b, double c, double t)
            => Math.Pow (1 - t, 3) * p1 + (3 * t) * Math.Pow (1 - t, 2) * b + (3 * Math.Pow (t, 2)) * (1 - t) * c + Math.Pow (t, 3) * p2;
    }


    public class BezierPoint {
        public readonly double X;
        public readonly double Y;

        public BezierPoint (double x, double y) {
            X = x;
            Y = y;
        }
    }
}
