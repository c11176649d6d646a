/*
 * A socket is a classified element with a settable connection.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface ISocket : IModelClassifier<ISocketClass>
    {
        IConnection Connection { get; set; }
    }
}
