/*
 * Matches register data to a product, always returning a result.
 */
using Calvalin.E3.Model.Converters;
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils
{
    public interface IProductMatcher
    {
        [NotNull]
        IProductMatchResult Match([NotNull] IProductMatchData data);

        /// <summary>
        /// Takes one callback per rule shape: an empty rule, a text check on a register's format, a
        /// byte-data comparison, and combinations of child results.
        /// </summary>
        T Visit<T>(
            Func<T> empty,
            Func<RegisterDescription, DataFormat, string, T> text,
            Func<RegisterDescription, byte[], byte[], T> data,
            Func<IEnumerable<T>, T> conjunction,
            Func<IEnumerable<T>, T> disjunction);
    }
}
