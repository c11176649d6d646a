/*
 * Collects the registers a matcher tree reads. Text and data leaves give their register and empty
 * leaves give none, while conjunction and disjunction nodes flatten their children's lists.
 */
using System.Collections.Generic;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    public static class ProductMatcherExtensions
    {
        public static IEnumerable<RegisterDescription> GetRegisters(this IProductMatcher m)
        {
            return m.Visit<IEnumerable<RegisterDescription>>(() => new RegisterDescription[0],
                (rd, format, pattern) => new[] {rd}, (rd, value, mask) => new[] {rd},
                ms => ms.Flatten(), ms => ms.Flatten());
        }
    }
}
