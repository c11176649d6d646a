/*
 * Keeps the rail functions of a system function chained for event based sequencing, in the order
 * the system function lists them. Each add, move or removal ends in Relink, which makes the first
 * rail function the stored master and wires each rail function's first device PG socket to the
 * control sockets of the one after it. Whenever the lead changes, HandOverLead gives the new first
 * rail function the old master's fall-time, method and polarity settings and its external control
 * connection. The rail-level and phase-level hooks do no work.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Initializes a system function for WFC event based sequencing.
    /// </summary>
    internal partial class EventBasedSequencingInitializer :
        IRailFunctionInitializer, ISystemFunctionInitializer
    {
        /// <summary>
        /// Rail and phase events need nothing here; every sequencing change is driven by the
        /// system-function hooks further down.
        /// </summary>
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
        }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase rp)
        {
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase rp)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase rp)
        {
        }

        public void RailFunctionAdded(ISystemFunction sf, IRailFunction rf)
        {
            // Delay fall times are switched on only when Has reports no IDelayFallTimesHandler;
            // otherwise the existing value stays.
            if (!rf.Has<IDelayFallTimesHandler>())
            {
                rf.SetParameterValue("USE_DELAY_FALL_TIMES", true);
            }

            rf.SetParameterValue("TON_RISE_FROM_PINSTRAP", false);

            rf.SetParameterValue("PRECISE_TIMING", 1);

            // Relink runs after the defaults are written, so a rail function inserted at the front
            // has USE_DELAY_FALL_TIMES and METHOD overwritten by the old master's values during
            // the handover.
            Relink(sf);
        }

        public void RailFunctionMoved(ISystemFunction sf, IRailFunction rf)
        {
            Relink(sf);
        }

        /// <summary>
        /// Control inputs are disconnected before removal, so no chain link is left pointing at a
        /// rail function that is gone. A leaving lead first hands its place to the next rail
        /// function, while its control connection can still be reached.
        /// </summary>
        public void RemovingRailFunction(ISystemFunction sf, IRailFunction rf)
        {
            // Only a leaving lead hands over; a rail function leaving from any later position
            // changes nothing here.
            if (sf.RailFunctions.First() == rf)
            {
                // MaybeFirst yields zero or one item, so with no second rail function there is no
                // handover.
                foreach (var next in sf.RailFunctions.Skip(1).MaybeFirst())
                {
                    HandOverLead(sf, rf, next);
                }
            }

            // Every control socket of the leaving rail function is disconnected, including one it
            // may just have shared with its successor.
            foreach (var s in rf.GetDeviceCtrlSockets())
            {
                ModelApi.Disconnect(s);
            }
        }

        public void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf)
        {
            // When a lead was removed, its successor is already the stored master, so Relink finds
            // it equal to the new first and only rebuilds the links.
            Relink(sf);
        }

        private static void Relink(ISystemFunction sf)
        {
            // With no rail functions left the stored master is left as it is.
            if (sf.RailFunctions.IsEmpty())
            {
                return;
            }

            var first = sf.RailFunctions.First();

            if (sf.Has<IMasterRail>())
            {
                var masterRail = sf.Get<IMasterRail, IRailFunction>().Value;

                if (masterRail != first)
                {
                    HandOverLead(sf, masterRail, first);
                }
            }
            else
            {
                // Save it as 'MasterRail', IRailFunctions are in priority order
                sf.Set<IMasterRail, IRailFunction>(first);
            }

            // Zip pairs neighbours: for [A, B, C] it yields (A, B) and (B, C), so every rail
            // function except the first is driven by the one before it.
            foreach (var pair in sf.RailFunctions.Zip(sf.RailFunctions.Skip(1)))
            {
                var left = pair.First;
                var right = pair.Second;

                // Only the first PG socket of the left rail function is used; with none, the right
                // one keeps its method, polarity and connections.
                foreach (var s0 in left.GetDevicePgSockets().MaybeFirst())
                {
                    foreach (var s1 in right.GetDeviceCtrlSockets())
                    {
                        // The method and polarity are set once per control socket of the right
                        // rail function, before each connect.
                        right.SetParameterEnumValue("METHOD", "CTRL_PIN");
                        right.SetParameterEnumValue("CONTROL_PIN_POLARITY", "ACTIVE_HIGH");
                        ModelApi.Connect(s0, s1);
                    }
                }
            }
        }

        /// <summary>
        /// The new first rail function takes over the old master's fall-time, method and polarity
        /// settings, and its external control connection.
        /// </summary>
        private static void HandOverLead(ISystemFunction sf, IRailFunction masterRail, IRailFunction first)
        {
            // The stored master is switched before any settings are copied.
            sf.Set<IMasterRail, IRailFunction>(first);

            Copy<bool>(masterRail, first, "USE_DELAY_FALL_TIMES");
            Copy<int>(masterRail, first, "METHOD");

            // Also need to take care of standard parameters
            CopyEnumValue(masterRail, first, "CONTROL_PIN_POLARITY");

            // The connection is read from the old master's first control socket only.
            var connection = masterRail.GetDeviceCtrlSockets().MaybeFirst().Bind(s => s.Connection);

            if (connection.HasValue)
            {
                foreach (var socket in first.GetDeviceCtrlSockets())
                {
                    // Every control socket of the new lead is wired to that same connection.
                    ModelApi.Connect(connection.Value, socket);
                }
            }
            else
            {
                // Nothing to connect to, disconnect old established connections
                foreach (var socket in first.GetDeviceCtrlSockets())
                {
                    ModelApi.Disconnect(socket);
                }
            }
        }

        /// <summary>
        /// Copies the source MValue into the destination's UserConfiguredValue; if either side
        /// lacks the parameter, nothing is copied.
        /// </summary>
        private static void Copy<T>(IRailFunction src, IRailFunction dst, string name)
        {
            foreach (var ps in src.GetParameter<T>(name))
            {
                foreach (var pd in dst.GetParameter<T>(name))
                {
                    pd.UserConfiguredValue = ps.MValue;
                }
            }
        }

        /// <summary>
        /// The enum value is copied by name and only when the destination offers that name;
        /// otherwise the destination keeps its current value.
        /// </summary>
        private static void CopyEnumValue(IRailFunction src, IRailFunction dst, string name)
        {
            foreach (var p in src.GetParameter(name))
            {
                foreach (var e in p.GetEnum())
                {
                    foreach (var dp in dst.GetParameter(name))
                    {
                        if (dp.HasEnum(e.Name))
                        {
                            dp.SetEnumValue(e.Name);
                        }
                    }
                }
            }
        }
    }
}
