/*
 * Appends a sequence to a StringBuilder with a separator between items and none before the first
 * or after the last; an empty sequence appends nothing.
 */
using System.Collections.Generic;
using System.Text;

namespace Calvalin.Util
{
    public static class StringBuilderExtensions
    {
        public static void Intercalate(this StringBuilder sb, string sep, IEnumerable<string> strings)
        {
            using (var enumerator = strings.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                    return;

                sb.Append(enumerator.Current);
                while (enumerator.MoveNext())
                {
                    sb.Append(sep);
                    sb.Append(enumerator.Current);
                }
            }
        }

        /// <summary>
        /// Only separators are appended here; each item is written by render, which must target the
        /// same builder for separators to fall between items.
        /// </summary>
        public static void Intercalate<T>(this StringBuilder sb, string sep, IEnumerable<T> objects, System.Action<T> render)
        {
            using (var enumerator = objects.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                    return;

                render(enumerator.Current);
                while (enumerator.MoveNext())
                {
                    sb.Append(sep);
                    render(enumerator.Current);
                }
            }
        }
    }
}
