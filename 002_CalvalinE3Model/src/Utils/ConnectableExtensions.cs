using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    public static class ConnectableExtensions
    {

        /// <summary>
        /// Finds all sockets with a given type
        /// </summary>
        /// <param name="element">The element to search</param>
        /// <param name="type">The type to find</param>
        /// <returns>The sockets of the given type</returns>
        public static IEnumerable<ISocket> FindSockets(this IConnectable element, SocketType type)
        {
            return element.Sockets.Where(s => s.ModelClass.Type == type);
        }

        /// <summary>
        /// Checks whether this element is the source of a connection to a sink
        /// </summary>
        /// <param name="source">The source to check</param>
        /// <param name="sink">The sink to check</param>
        /// <param name="type">The connection type</param>
        /// <returns>True if the 2 elements are connected with a connection of the given type</returns>
        public static bool IsSourceFor(this IConnectable source, IConnectable sink, ConnectionType type)
        {
            // Sockets with no connection are skipped, so a socket that is not connected never
            // counts as a link.
            return source.Sockets
                .Where(s => s.ModelClass.Type.Equals(type.GetSourceType()))
                .Where(s => s.Connection != null)
                .SelectMany(s => s.Connection.Sockets)
                .Where(s => s.ModelClass.Type.Equals(type.GetSinkType()))
                .Any(s => s.Parent == sink);
        }

        public static Maybe<T> GetPowerSource<T>(this IConnectable conn) where T : IModelElement
        {
            // Unconnected power inputs yield nothing; the first PowerOutput socket that has an
            // ancestor of type T decides the result.
            return conn.FindSockets(SocketType.PowerInput)
                .SelectMany(s => s.Connection.ToMaybe())
                .SelectMany(c => c.Sockets)
                .Where(s => s.ModelClass.Type == SocketType.PowerOutput)
                .SelectMany(s => s.GetAncestor<T>()).MaybeFirst();
        }

        public static bool IsSourceFor(this IConnectable source, IEnumerable<IConnectable> sinks, ConnectionType type)
        {
            return sinks.Any(sink => source.IsSourceFor(sink, type));
        }

        /// <summary>
        /// Logic of finding sharing elements is delegated to each element to avoid having type checking cascades everywhere
        /// Callers are free to ignore the elements provided
        /// Unsupported types return the element itself
        /// </summary>
        /// <param name="sink">The sink to find sharing elements for</param>
        /// <param name="type">The type of(electrical) sharing</param>
        /// <returns>A list of elements this one shares input with</returns>
        public static IEnumerable<IConnectable> GetInputSharingElements(this IConnectable sink, ConnectionType type)
        {
            // Only power input sharing is resolved; every other connection type reports the
            // element on its own.
            if(type != ConnectionType.Power)
                return new[] { sink };

            switch (sink)
            {
                case IRail rail:
                    // GetAncestor returns a Maybe, so this loop runs at most once and returns the
                    // group's members when a group exists; when it does not, control falls through
                    // to the single-element result.
                    foreach (var rg in rail.GetAncestor<IRailGroup>())
                    {
                        return rg.Rails;
                    }
                    break;
                case ILoadInput li:
                    foreach (var rg in li.GetAncestor<ILoadInputGroup>())
                    {
                        return rg.LoadInputs;
                    }
                    break;
            }

            return new[] { sink };
        }
    }
}
