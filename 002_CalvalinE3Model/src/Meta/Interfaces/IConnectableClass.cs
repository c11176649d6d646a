/*
 * A class element exposing the socket classes it owns.
 */
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IConnectableClass : IModelClassElement
    {
        IClassComposite<ISocketClass> SocketClasses { get; }
    }
}
