/*
 * Shared contract for types that export their values as a dictionary keyed by strings.
 */
using System.Collections.Generic;

namespace Calvalin.LC.Interfaces
{
    public interface IDictionaryHolder
    {
        IDictionary<string, object> ToDictionary();
    }
}
