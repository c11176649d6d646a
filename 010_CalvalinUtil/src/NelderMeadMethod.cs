/*
 * Minimises a function of two doubles with the Nelder–Mead downhill simplex, using a triangle of
 * three vertices ranked by the function's comparable result. Vertices carry the function and
 * evaluate it only when R is first read, so point arithmetic costs nothing until results are
 * compared. FindMin seeds the triangle, returns early if a start vertex already meets the goal,
 * then calls UpdatePoints repeatedly until the iteration limit, the size threshold, the goal or
 * cancellation stops it, reporting new bests and progress as it goes. Options supplies these
 * limits and the conversion of results to double.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Math;

namespace Calvalin.Util
{
    public static class NelderMeadMethod<T> where T : IComparable<T>
    {
        /// <summary>
        /// Point of the simplex; ordering compares function results, so Sort and Min put the lowest
        /// value first.
        /// </summary>
        private class Vertex : IFunctionResult<T>, IComparable<Vertex>
        {
            private readonly Func<double, double, T> _function;
            private readonly double _x;
            private readonly double _y;

            /// <summary>
            /// Holds the result after its first computation, which R performs on first access.
            /// </summary>
            private Maybe<T> _r;

            internal Vertex(Func<double, double, T> function, double x, double y)
            {
                _function = function;
                _x = x;
                _y = y;
            }

            /// <summary>
            /// Arithmetic returns new vertices bound to the same function and carrying no cached
            /// result.
            /// </summary>
            public Vertex Mult(double c)
            {
                return new Vertex(_function, c * X, c * _y);
            }

            public Vertex Div(double c)
            {
                return new Vertex(_function, X / c, _y / c);
            }

            public Vertex Add(Vertex p)
            {
                return new Vertex(_function, X + p.X, _y + p._y);
            }

            public Vertex Sub(Vertex p)
            {
                return new Vertex(_function, X - p.X, _y - p._y);
            }

            public double X
            {
                get { return _x; }
            }

            public double Y
            {
                get { return _y; }
            }

            public T R
            {
                get
                {
                    if (!_r.HasValue)
                    {
                        _r = new Maybe<T>(_function.Invoke(_x, _y));
                    }
                    return _r.Value;
                }
            }

            public int CompareTo(Vertex other)
            {
                return R.CompareTo(other.R);
            }

            public override string ToString()
            {
                return string.Format("f({0}, {1}) = {2}", X, _y, R);
            }
        }

        public static IFunctionResult<T> FindMin(Func<double, double, T> function, 
                                                 Options<T> options,
                                                 Action<IFunctionResult<T>> foundNewBest,
                                                 Action<IEnumerable<Tuple<double, double>>, int> progress,
                                                 Func<bool> shouldCancel,
                                                 params Tuple<double, double>[] startPoints)
        {
            // Start points that are missing or null default to the origin; with a positive Size,
            // three identical points give zero width and the loop below never runs.
            var vs = new List<Vertex>()
                {
                    startPoints.Length > 0 && startPoints[0] != null
                        ? new Vertex(function, startPoints[0].Item1, startPoints[0].Item2)
                        : new Vertex(function, 0.0, 0.0),
                    startPoints.Length > 1 && startPoints[1] != null
                        ? new Vertex(function, startPoints[1].Item1, startPoints[1].Item2)
                        : new Vertex(function, 0.0, 0.0),
                    startPoints.Length >= 3 && startPoints[2] != null
                        ? new Vertex(function, startPoints[2].Item1, startPoints[2].Item2)
                        : new Vertex(function, 0.0, 0.0)
                };

            for (int i = 2; i >= 0; --i) // Internally calls R which can be expensive
            {
                // The third start point is tested first; the first one that meets the goal is
                // returned without any callbacks.
                if (options.ToDouble(vs[i].R) <= options.Goal)
                {
                    return vs[i];
                }
            }

            var maxDistance = MaxDistance(vs);
            // Number of halvings the widest side needs to reach Size; a width of 1 and a Size of
            // 0.001 give log2(1000) ≈ 9.97.
            var halvingsNeeded = Log(maxDistance / options.Size) / Log(2.0);
            int n = 0;
            Vertex oldBest = null;
            double distance;
            // Runs at most NumberOfIterations updates; distance is recomputed before each one, and
            // the loop also ends once the triangle is no wider than Size or shouldCancel returns
            // true.
            while ((n++ < options.NumberOfIterations) && ((distance = MaxDistance(vs)) > options.Size) && !shouldCancel())
            {
                var best = vs.Min();
                if (options.ToDouble(best.R) <= options.Goal)
                {
                    break;
                }

                // Reference comparison: UpdatePoints keeps surviving vertex objects, so an
                // unchanged best is the same instance and is not reported again; on the first pass
                // oldBest is null.
                if (foundNewBest != null && oldBest != best)
                {
                    foundNewBest(best);
                }

                if (progress != null)
                {
                    // Halvings done so far as a percentage of halvingsNeeded; this can go below 0 or
                    // above 100 if the simplex grows or shrinks unevenly.
                    double halvingsDone = Log(maxDistance / distance) / Log(2.0);
                    // Example: with halvingsNeeded at 9.97 and the width shrunk from 1 to 0.125,
                    // halvingsDone is 3 and percent is 30.
                    int percent = (int)Round(100.0 * halvingsDone / halvingsNeeded);
                    var ps = new List<Tuple<double, double>>()
                    {
                        new Tuple<double, double>(vs[0].X, vs[0].Y),
                        new Tuple<double, double>(vs[1].X, vs[1].Y),
                        new Tuple<double, double>(vs[2].X, vs[2].Y)
                    };
                    progress(ps, percent);
                }
                vs = UpdatePoints(vs);
                oldBest = best;
            }
            // Reports the final best unless the last pass already did, including after the goal
            // break.
            var res = vs.Min();
            if (foundNewBest != null && oldBest != res)
            {
                foundNewBest(res);
            }
            return res;
        }

        /// <summary>
        /// One simplex step. After sorting, vertex0 is best and vertex2 worst, and the worst is
        /// reflected through the midpoint of the other two; (0,0), (2,0) and (0,2) give middle
        /// (1,0) and reflection (2,-2).
        /// </summary>
        private static List<Vertex> UpdatePoints(List<Vertex> vertices)
        {
            vertices.Sort();
            var vertex0 = vertices[0];
            var vertex1 = vertices[1];
            var vertex2 = vertices[2];

            var middle = vertex0.Add(vertex1).Div(2);
            var vertexR = middle.Mult(2).Sub(vertex2);

            // The reflection beats the second-best: keep it, or if it is no worse than the best,
            // try twice as far, (3,-4) above, keeping that only if it beats the best.
            if (vertexR.R.CompareTo(vertex1.R) < 0)
            {
                if (vertex0.R.CompareTo(vertexR.R) < 0)
                {
                    vertex2 = vertexR;
                }
                else
                {
                    var vertexE = vertexR.Mult(2).Sub(middle);
                    vertex2 = vertexE.R.CompareTo(vertex0.R) < 0 ? vertexE : vertexR;
                }
            }
            else
            {
                // The reflection is no better than the second-best; it still replaces the worst if
                // it improves on it, before contraction is tried.
                if (vertexR.R.CompareTo(vertex2.R) < 0)
                {
                    vertex2 = vertexR;
                }

                // Contraction halfway between middle and the reflection, (1.5,-1) above, compared
                // with the possibly updated worst.
                var vertexC = middle.Add(vertexR).Div(2);
                if (vertexC.R.CompareTo(vertex2.R) < 0)
                {
                    vertex2 = vertexC;
                }
                else
                {
                    // Shrink: the worst moves halfway to the best and the second-best becomes
                    // middle, so both move halfway toward vertex0.
                    vertex2 = vertex0.Add(vertex2).Div(2);
                    vertex1 = middle;
                }
            }

            // The list is returned unsorted; FindMin uses Min, and the next call sorts again.
            return new List<Vertex>() { vertex0, vertex1, vertex2 };
        }

        /// <summary>
        /// The longest of the three triangle sides serves as the simplex size.
        /// </summary>
        private static double MaxDistance(List<Vertex> vertices)
        {
            return new List<double>() 
                        {
                            Distance(vertices[0], vertices[1]), 
                            Distance(vertices[0], vertices[2]), 
                            Distance(vertices[1], vertices[2])
                        }.Max();
        }

        private static double Distance(IFunctionResult<T> v1, IFunctionResult<T> v2)
        {
            return Sqrt(Pow(v1.X - v2.X, 2.0) + Pow(v1.Y - v2.Y, 2.0));
        }
    }

    public class Options<T>
    {
        private int _numberOfIterations = 50;
        private double _size = 0.001;
        /// <summary>
        /// With Goal at double.MinValue, the goal test passes only for results mapped to
        /// double.MinValue or negative infinity.
        /// </summary>
        private double _goal = Double.MinValue;

        public Options(Func<T, double> toDouble)
        {
            ToDouble = toDouble;
        }

        public int NumberOfIterations
        {
            get { return _numberOfIterations; }
            set { _numberOfIterations = value; }
        }

        public double Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public double Goal
        {
            get { return _goal; }
            set { _goal = value; }
        }

        /// <summary>
        /// Maps a result to double for comparison with Goal; the simplex itself ranks vertices
        /// through IComparable&lt;T&gt;.
        /// </summary>
        public readonly Func<T, double> ToDouble;
    }
}
