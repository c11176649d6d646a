/*
 * String helpers: parsing of numeric expressions handed to the expression parser, joining with a
 * delimiter, repetition, and a weighted edit distance computed with two rolling rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvalin.Util
{
    public static class StringExtensions
    {
        public static Expression.INumExpression ParseNumExpression(this string input, IReadOnlyCollection<string> freeVariables)
        {
            return Expression.Parser.ParseNumExpression(input, freeVariables);
        }

        public static string Join(this string delim, IEnumerable<string> elements)
        {
            IEnumerator<string> enumerator = elements.GetEnumerator();
            // An empty sequence gives the empty string, and a single element is returned without
            // delimiter.
            if (!enumerator.MoveNext())
                return "";

            var sb = new StringBuilder(enumerator.Current);
            while (enumerator.MoveNext())
            {
                sb.Append(delim);
                sb.Append(enumerator.Current);
            }
            return sb.ToString();
        }

        public static string Replicate(this string source, int count)
        {
            var sb = new StringBuilder();
            // A zero or negative count gives the empty string.
            for (int i = 0; i < count; i++)
            {
                sb.Append(source);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Computes the edit distance between two strings with configurable operation costs.
        /// </summary>
        /// <param name="source">The string to transform</param>
        /// <param name="target">Reference the target string</param>
        /// <returns>Returns the Levenshtein distance from one string to another</returns>
        public static int EditDistance(this string source, string target, int addCost = 1, int deleteCost = 1, int substitutionCost = 1)
        {
            // Validation / short-circuit section
            if (source.Equals(target)) return 0;
            if (source.IsEmpty()) return target.Length*addCost;
            if (target.IsEmpty()) return source.Length*deleteCost;

            int n = source.Length;
            int m = target.Length;
            // previous holds row i of the cost table: previous[j] is the cost of turning the first
            // i source characters into the first j target characters.
            var previous = new int[m + 1];
            var current = new int[m + 1];

            foreach (var j in Enumerable.Range(0, m + 1))
                previous[j] = j*addCost;

            foreach (var i in Enumerable.Range(0, n))
            {
                current[0] = (i + 1)*deleteCost;

                // Each cell takes the cheapest of inserting target[j], deleting source[i], or
                // substituting, which is free on a match. Example: "ab" to "b" with unit costs
                // ends with current[1] = 1.
                foreach (var j in Enumerable.Range(0, m))
                    current[j + 1] =
                        Math.Min(Math.Min(current[j] + addCost, previous[j + 1] + deleteCost),
                            previous[j] + (source[i] == target[j] ? 0 : substitutionCost));

                // current is reused for the next row, so the finished row is copied into previous
                // first.
                foreach (var j in Enumerable.Range(0, m + 1))
                    previous[j] = current[j];
            }

            return current[m];
        }
    }
}
