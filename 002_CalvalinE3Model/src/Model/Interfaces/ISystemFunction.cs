/*
 * A system function has an association of rail functions and a composite of sequencing controls.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ISystemFunction : IModelClassifier<ISystemFunctionClass>
    {
        IAssociation<IRailFunction> RailFunctions { get; }

        IComposite<ISequencingControl> SequencingControls { get; }
    }
}
