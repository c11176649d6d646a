/*
 * A system is a classified element with an association of system nodes.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ISystem : IModelClassifier<ISystemClass>
    {
        IAssociation<ISystemNode> Nodes { get; }
    }
}
