/*
 * Adds a flat numeric export to the dictionary contract for parameter sets.
 */
using System.Collections.Generic;
using Calvalin.Util;

namespace Calvalin.LC.Interfaces
{
    public interface IParameterHolder : IDictionaryHolder
    {
        IEnumerable<double> ToArray();
    }
}
