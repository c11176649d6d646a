/*
 * Gives each phase of the devices joined by a connection a GCB id from 0 to 31, and flags ids that
 * clash. When a socket is added, outside deserialisation and undo/redo, UpdatePhase runs for every
 * phase of the socket's device. A phase that is not first on its rail copies the id of the rail's
 * first phase. Any other phase keeps its current id if no other phase on the connection holds it,
 * or otherwise takes the lowest free id. Ids are read and written through the GCB_ID bit field of
 * the phase's GCB_CONFIG. Validate works separately on the GCB_ID double parameters of rail
 * definition functions and marks repeated values.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    public class GCBConnectionBehaviour : Interface.IConnectionBehaviour, Interface.IConnectionValidator
    {
        public void SocketAdded(IConnection conn, MemberAddedEventArgs<ISocket> args)
        {
            // Returning here leaves ids that were loaded or restored exactly as they are.
            if (conn.Root.UnserialisationInProgress || conn.Root.UndoRedoInProgress)
            {
                return;
            }

            // For the device owning the added socket
            // configure the GCB id of each of its phases.
            foreach (var device in args.Member.GetAncestor<IDevice>())
            {
                foreach (var phase in device.Phases)
                {
                    UpdatePhase(conn, device, phase);
                }
            }
        }

        private static void UpdatePhase(IConnection conn, IDevice device, IPhase phase)
        {
            // Covers the devices owning any socket of the connection, including this one. The
            // query is lazy and is only evaluated when the HashSet below is built.
            var phaseSpecificDevices = from p in conn.Sockets from d in p.GetAncestor<IDevice>() select d;
            if (phase != phase.Rail.Phases[0])
            {
                var gcbIdOnRail1 = GetGcbId(phase.Rail.Phases[0]);
                foreach (var w in gcbIdOnRail1)
                {
                    SetGcbId(phase, w);
                    return;
                }
            }

            // Taken ids come from every phase of those devices, except this phase, phases on its
            // own rail, and phases of this device that sit at or after it. For example, with
            // device phases [A, B], updating A ignores B's id, but updating B counts A's, so
            // earlier phases claim ids first.
            var validPhases = (phaseSpecificDevices)
                              .SelectMany(d => d.Phases)
                              .Where(p => !ReferenceEquals(p, phase))
                              .Where(p => !ReferenceEquals(p.Rail, phase.Rail))
                              .Where(p => !device.Phases.Contains(p) || device.Phases.IndexOf(p) < device.Phases.IndexOf(phase))
                              .SelectMany(p => GetGcbId(p));

            // Phases whose GCB_ID field is absent or unset add nothing to the set.
            var taken = new System.Collections.Generic.HashSet<byte>(validPhases);

            // Already existing.
            foreach (var w in GetGcbId(phase))
            {
                // The existing id is kept only while no other counted phase uses it.
                if (!taken.Contains(w))
                {
                    SetGcbId(phase, w);
                    return;
                }
            }

            // New.
            for (byte w = 0; w < 32; w++)
            {
                // Picks the lowest free id. For example, taken {0, 1, 3} gives 2. If all 32 ids
                // are taken, the phase is left unchanged.
                if (!taken.Contains(w))
                {
                    SetGcbId(phase, w);
                    return;
                }
            }
        }

        public void RemovingSocket(IConnection connection, RemovingMemberEventArgs<ISocket> args)
        {

        }

        public void SocketRemoved(IConnection connection, MemberRemovedEventArgs<ISocket> args)
        {

        }

        public void Validate(IConnection conn)
        {
            var gcbIds = new System.Collections.Generic.Dictionary<byte, System.Collections.Generic.List<IParameter<double>>>();

            // Collects the GCB_ID parameter of the rail definition function on every rail in each
            // rail group that owns a socket of this connection.
            foreach (var gcbId in from s in conn.Sockets
                                  from rf in (from rg in (s).GetAncestor<IRailGroup>()
                                              from r in rg.Rails
                                              from rf in r.FindRailFunction(FunctionTypes.RailDefinitionFunction)
                                              select rf)
                                  from gcbId in rf.GetParameter<double>("GCB_ID")
                                  select gcbId)
            {
                // The double is truncated by the cast, so 4.0 and 4.7 both count as id 4.
                var v = (byte)gcbId.Value;
                if (!gcbIds.ContainsKey(v))
                {
                    gcbIds.Add(v, new System.Collections.Generic.List<IParameter<double>>());
                }

                // A parameter is skipped when one with the same parent is already listed, so the
                // same parameter reached through several sockets does not count as a duplicate.
                if (gcbIds[v].All(p1 => !IsSibling(p1, gcbId)))
                {
                    gcbIds[v].Add(gcbId);
                }
            }

            // Every parameter in a bucket with two or more different parents is marked. For
            // example, id 5 under parents P and Q marks both.
            foreach (var duplicatedGcbId in from l in gcbIds.Values
                                            where l.Count > 1
                                            from ps in l
                                            select ps)
            {
                ValidationError.Set(duplicatedGcbId, "GCB id already exists.");
            }
        }

        private static bool IsSibling(IModelElement a, IModelElement b)
        {
            return ReferenceEquals(a.Parent, b.Parent);
        }

        /// <summary>
        /// Empty when the bit field is missing or has no value. Otherwise it is the first byte of
        /// the field's value.
        /// </summary>
        private static Maybe<byte> GetGcbId(IPhase phase)
        {
            var bitFieldMaybe = phase.FindBitField("GCB_CONFIG", "GCB_ID");
            var maybeValue = bitFieldMaybe.Bind(bf => bf.MValue);
            return maybeValue.Map(v => v[0]);
        }

        private static void SetGcbId(IPhase phase, byte gcbId)
        {
            // If the phase has no such bit field, nothing is written.
            foreach (var bitFields in phase.FindBitField("GCB_CONFIG", "GCB_ID"))
            {
                bitFields.Value = new[] { gcbId };
            }
        }
    }
}
