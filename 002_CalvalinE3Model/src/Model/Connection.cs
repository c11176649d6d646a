/*
 * Links a connection to its sockets and passes every change to that link on to the behaviour of
 * the connection's model class. The constructor creates the socket association and subscribes
 * three handlers: one for an added socket, one for a socket being removed and one for a removed
 * socket. Each handler passes this connection and the unchanged event arguments to the behaviour.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model {
    internal class Connection : ModelClassifier<IConnectionClass>, IConnection {
        private readonly Association<IConnection, ISocket> _sockets;

        internal Connection(IModel root, IConnectionClass modelClass) : base(root, modelClass) {
            _sockets = new Association<IConnection, ISocket>(this);
            _sockets.MemberAdded += SocketsOnMemberAdded;
            _sockets.RemovingMember += SocketsOnRemovingMember;
            _sockets.MemberRemoved += SocketsOnMemberRemoved;
        }

        private void SocketsOnMemberAdded(IAssociation<ISocket> sender, MemberAddedEventArgs<ISocket> args) {
            ModelClass.Behaviour.SocketAdded(this, args);
        }

        private void SocketsOnRemovingMember(IAssociation<ISocket> sender, RemovingMemberEventArgs<ISocket> args) {
            ModelClass.Behaviour.RemovingSocket(this, args);
        }

        private void SocketsOnMemberRemoved(IAssociation<ISocket> sender, MemberRemovedEventArgs<ISocket> args) {
            ModelClass.Behaviour.SocketRemoved(this, args);
        }

        public IAssociation<ISocket> Sockets => _sockets;
    }
}
