/*
 * A power consolidation scheme is a classified element holding an ordered list of groups.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IPowerConsolidationScheme : IModelClassifier<IPowerConsolidationSchemeClass>
    {
        IList<IPowerConsolidationGroup> Groups { get; }
    }
}
