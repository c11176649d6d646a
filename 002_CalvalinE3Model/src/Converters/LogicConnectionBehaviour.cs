/*
 * Gives logic connections a behaviour whose three socket hooks, for added, removing and removed,
 * all do nothing, so socket changes on these connections cause no further work here.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    public class LogicConnectionBehaviour : IConnectionBehaviour
    {
        public void SocketAdded(IConnection connection, MemberAddedEventArgs<ISocket> args)
        {
        }

        public void RemovingSocket(IConnection connection, RemovingMemberEventArgs<ISocket> args)
        {
        }

        public void SocketRemoved(IConnection connection, MemberRemovedEventArgs<ISocket> args)
        {
        }
    }
}
