using System.Collections.Generic;

namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// A power consolidation scheme: groups of input names that share a supply.
    /// </summary>
    public interface IConsolidationScheme
    {
        string Name { get; }
        string FriendlyName { get; }
        IList<IList<string>> Groups { get; }
    }
}
