/*
 * Declares the hooks a connection type receives when a socket joins it, is about to leave it, and
 * has left it, each with the connection and event arguments.
 */
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;

// ReSharper disable InconsistentNaming
namespace Calvalin.E3.Model.Converters.Interface
{
	public interface IConnectionBehaviour
	{
		void SocketAdded(IConnection connection, MemberAddedEventArgs<ISocket> args);

        void RemovingSocket(IConnection connection, RemovingMemberEventArgs<ISocket> args);

        void SocketRemoved(IConnection connection, MemberRemovedEventArgs<ISocket> args);
	}
}
