/*
 * Connection of a connection class; it associates with the sockets it joins but does not own them.
 */
using Calvalin.E3.Model.Meta.Interfaces;
namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IConnection : IModelClassifier<IConnectionClass>
    {
        IAssociation<ISocket> Sockets { get; }
    }
}
