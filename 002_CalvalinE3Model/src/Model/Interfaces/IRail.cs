/*
 * A rail holds composites of rail functions and pin straps and an association of phases, and
 * carries a settable colour index.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IRail : IModelClassifier<IRailClass>, ISystemNode, IValueFieldContainer
    {
        IComposite<IRailFunction> RailFunctions { get; }
        IComposite<IPinStrap> PinStraps { get; }
        IAssociation<IPhase> Phases { get; }

        int ColorIndex { get; set; }
    }
}
