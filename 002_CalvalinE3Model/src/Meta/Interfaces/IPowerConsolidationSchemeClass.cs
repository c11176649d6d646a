/*
 * A power consolidation scheme class creates a scheme instance within a model and lists its
 * groups. Each group has a numeric ID and the names of its load inputs.
 */
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IPowerConsolidationSchemeClass: IModelClassElement<IPowerConsolidationScheme>
    {
        IPowerConsolidationScheme CreateInstance(IModel context);

        IReadOnlyList<IPowerConsolidationGroup> Groups { get; }
    }

    public interface IPowerConsolidationGroup
    {
        int ID { get; }
        IList<string> LoadInputs { get; }
    }

}
