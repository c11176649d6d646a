/*
 * Builds and evaluates trees of product matchers that test register bytes. The factory methods
 * create leaves (empty, text, data) and inner nodes (conjunction, disjunction). Match walks the
 * tree against IProductMatchData keyed by RegisterDescription. It returns a CompleteMatch carrying
 * a verdict, or an IncompleteMatch listing the registers whose data is still absent. Visit folds
 * the tree with one function per node kind, so callers such as GetRegisters can compute other
 * results without seeing the private classes.
 */
using Calvalin.E3.Model.Converters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    public static class ProductMatchers
    {
        public static IProductMatcher MkEmpty()
        {
            return new EmptyMatcher();
        }

        public static IProductMatcher MkDisjunctionMatcher(IEnumerable<IProductMatcher> ms)
        {
            return new DisjunctionMatcher(ms);
        }

        public static IProductMatcher MkConjunctionMatcher(IEnumerable<IProductMatcher> ms)
        {
            return new ConjunctionMatcher(ms);
        }

        public static IProductMatcher MkText(RegisterDescription reg, DataFormat format, string pattern)
        {
            return new TextMatcher(reg, format, pattern);
        }

        public static IProductMatcher MkData(RegisterDescription reg, byte[] value, byte[] mask)
        {
            return new DataMatcher(reg, value, mask);
        }

        private class EmptyMatcher : IProductMatcher
        {
            public IProductMatchResult Match(IProductMatchData data)
            {
                // An empty matcher never asks for data and never matches. Inside a disjunction it
                // changes nothing, and inside a conjunction it forces false.
                return new CompleteMatch(false);
            }

            public T Visit<T>(Func<T> empty, Func<RegisterDescription, DataFormat, string, T> text,
                Func<RegisterDescription, byte[], byte[], T> data, Func<IEnumerable<T>, T> conjunction,
                Func<IEnumerable<T>, T> disjunction)
            {
                return empty();
            }
        }

        private class TextMatcher : IProductMatcher
        {
            private readonly RegisterDescription _register;
            private readonly DataFormat _format;
            private readonly string _pattern;
            
            /// <summary>
            /// ISO-8859-1 maps every byte value to a character, so decoding with this encoding
            /// cannot reach the exception fallback.
            /// </summary>
            private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1",
                                               new EncoderReplacementFallback("?"),
                                               new DecoderExceptionFallback());
            
            /// <summary>
            /// UTF-8 can encode every character that Latin1 decoding yields, so the "?" replacement
            /// is never used in this conversion.
            /// </summary>
            private static readonly Encoding Utf8 = Encoding.GetEncoding("utf-8",
                                           new EncoderReplacementFallback("?"),
                                           new DecoderExceptionFallback());

            public TextMatcher(RegisterDescription register, DataFormat format, string pattern)
            {
                _register = register;
                _format = format;
                _pattern = pattern;
            }

            public IProductMatchResult Match(IProductMatchData data)
            {
                // A register missing from the data is reported back as needed rather than judged,
                // while a register present with null data is a definite non-match.
                if (!data.ContainsKey(_register))
                {
                    return new IncompleteMatch(_register);
                }

                var d = data[_register];

                // Regex.IsMatch searches anywhere in the text unless the pattern is anchored, so
                // the pattern "ABC" matches "XABC1".
                return d != null
                    ? new CompleteMatch(Regex.IsMatch(Decode(d, _format), _pattern))
                    : new CompleteMatch(false);
            }

            public T Visit<T>(Func<T> empty, Func<RegisterDescription, DataFormat, string, T> text,
                Func<RegisterDescription, byte[], byte[], T> data, Func<IEnumerable<T>, T> conjunction,
                Func<IEnumerable<T>, T> disjunction)
            {
                return text(_register, _format, _pattern);
            }

            private static string Decode(byte[] data, DataFormat format)
            {
                switch (format)
                {
                    case DataFormat.Asciiz:
                    case DataFormat.Asciizz:
                        // Asciiz and Asciizz cut the bytes at the first zero, so {x, y, 0, z}
                        // keeps only x and y. Ascii keeps every byte, zeros included. Any other
                        // format throws, and the exception leaves Match.
                        data = data.TakeWhile(b => b != 0).ToArray();
                        break;
                    case DataFormat.Ascii:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("format");
                }

                // Converting Latin1 to UTF-8 and then decoding as UTF-8 turns each byte into the
                // character with the same code, so byte 0xE9 becomes "é".
                return Encoding.UTF8.GetString(Encoding.Convert(Latin1, Utf8, data));
            }
        }

        private class DataMatcher : IProductMatcher
        {
            private readonly RegisterDescription _register;
            private readonly byte[] _value;
            private readonly byte[] _mask;

            public DataMatcher(RegisterDescription register, byte[] value, byte[] mask)
            {
                _register = register;
                _value = value;
                _mask = mask;
            }

            public IProductMatchResult Match(IProductMatchData data)
            {
                if (!data.ContainsKey(_register))
                {
                    return new IncompleteMatch(_register);
                }

                var d = data[_register];
                // The data length must equal the value length. The mask length is not checked at
                // this point.
                return d != null && d.Length == _value.Length
                    ? new CompleteMatch(IsMatch(_value, d, _mask))
                    : new CompleteMatch(false);
            }

            private static bool IsMatch(byte[] ad, byte[] bd, byte[] maskd)
            {
                // BitArray.And needs equal lengths, so a mask of a different length throws
                // ArgumentException. Example: value 0x12, data 0x1F and mask 0xF0 both reduce to
                // 0x10, so they match.
                var a = new BitArray(ad);
                var b = new BitArray(bd);
                var mask = new BitArray(maskd);

                a.And(mask);
                b.And(mask);

                return a.SequenceEquals(b);
            }

            public T Visit<T>(Func<T> empty, Func<RegisterDescription, DataFormat, string, T> text,
                Func<RegisterDescription, byte[], byte[], T> data, Func<IEnumerable<T>, T> conjunction,
                Func<IEnumerable<T>, T> disjunction)
            {
                return data(_register, _value, _mask);
            }
        }

        private class DisjunctionMatcher : IProductMatcher
        {
            private readonly IReadOnlyList<IProductMatcher> _matchers;

            public DisjunctionMatcher(IEnumerable<IProductMatcher> matchers)
            {
                // ToList copies the children once, so later changes to the caller's sequence do
                // not reach the matcher.
                _matchers = matchers.ToList();
            }

            public IProductMatchResult Match(IProductMatchData data)
            {
                // Every child is evaluated before deciding, so the missing registers of all
                // children can be reported together.
                var results = _matchers.Select(m => m.Match(data)).ToList();
                foreach (var r in results)
                {
                    // Any complete match decides true even while other children are incomplete.
                    // For example, if A is missing R1 and B matches, the result is true, but if B
                    // fails the result is incomplete with [R1].
                    if (r.IsComplete && r.IsMatch)
                    {
                        return new CompleteMatch(true);
                    }
                }

                // All is true on an empty list, so a disjunction with no children is a complete
                // non-match.
                if (results.All(r => r.IsComplete))
                {
                    return new CompleteMatch(false);
                }

                // Distinct uses RegisterDescription equality, so two entries with the same Code
                // and TransferType but different names collapse into one.
                return new IncompleteMatch(results.SelectMany(r => r.MissingData).Distinct());
            }

            public T Visit<T>(Func<T> empty, Func<RegisterDescription, DataFormat, string, T> text,
                Func<RegisterDescription, byte[], byte[], T> data, Func<IEnumerable<T>, T> conjunction,
                Func<IEnumerable<T>, T> disjunction)
            {
                // Select is deferred, so the children are visited only as the disjunction function
                // enumerates them, and again on each further enumeration.
                return disjunction(_matchers.Select(m => m.Visit(empty, text, data, conjunction, disjunction)));
            }
        }

        private class ConjunctionMatcher : IProductMatcher
        {
            private readonly IReadOnlyList<IProductMatcher> _matchers;

            public ConjunctionMatcher(IEnumerable<IProductMatcher> matchers)
            {
                _matchers = matchers.ToList();
            }

            public IProductMatchResult Match(IProductMatchData data)
            {
                var results = _matchers.Select(m => m.Match(data)).ToList();
                foreach (var r in results)
                {
                    // This mirrors the disjunction: any complete non-match decides false, whatever
                    // other children still lack.
                    if (r.IsComplete && !r.IsMatch)
                    {
                        return new CompleteMatch(false);
                    }
                }

                if (results.All(r => r.IsComplete))
                {
                    // An empty conjunction is a complete match, because All is true on no
                    // children.
                    return new CompleteMatch(true);
                }

                return new IncompleteMatch(results.SelectMany(r => r.MissingData).Distinct());
            }

            public T Visit<T>(Func<T> empty, Func<RegisterDescription, DataFormat, string, T> text,
                Func<RegisterDescription, byte[], byte[], T> data, Func<IEnumerable<T>, T> conjunction,
                Func<IEnumerable<T>, T> disjunction)
            {
                return conjunction(_matchers.Select(m => m.Visit(empty, text, data, conjunction, disjunction)));
            }
        }

        private class IncompleteMatch : IProductMatchResult
        {
            /// <summary>
            /// IsMatch is false for every incomplete result, so callers must check IsComplete
            /// before trusting it.
            /// </summary>
            public bool IsComplete => false;
            public bool IsMatch => false;
            public RegisterDescription[] MissingData { get; }

            public IncompleteMatch(params RegisterDescription[] registers)
            {
                MissingData = registers;
            }

            public IncompleteMatch(IEnumerable<RegisterDescription> missingData)
            {
                MissingData = missingData.ToArray();
            }
        }

        private class CompleteMatch : IProductMatchResult
        {
            public bool IsComplete => true;
            public bool IsMatch { get; }

            /// <summary>
            /// Each read allocates a new empty array.
            /// </summary>
            public RegisterDescription[] MissingData => new RegisterDescription[0];

            public CompleteMatch(bool isMatch)
            {
                IsMatch = isMatch;
            }
        }
    }
}
