/*
 * Sets up and tears down time-based sequencing on rail functions. As a rail initializer, it
 * attaches an enable/disable control behaviour when a rail function is added, then disposes and
 * removes it when the function is removed. As a system-function initializer, it sets the
 * delay-fall and pinstrap flags on each added rail function. Each rail function after the first
 * also takes the first one's METHOD and CONTROL_PIN_POLARITY choices and its device-control
 * connection. On removal, those values are unset and the rail function's sockets are disconnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal class TimeBasedSequencingInitializer : IRailFunctionInitializer, ISystemFunctionInitializer
    {
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            // The Has check stops a second behaviour from being attached to a rail function that
            // already has one.
            if (!rf.Has<SystemFunctionEnableDisableControlBehaviour>())
            {
                rf.Set<SystemFunctionEnableDisableControlBehaviour, SystemFunctionEnableDisableControlBehaviour>(
                    new SystemFunctionEnableDisableControlBehaviour(rf));
            }
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            if (rf.Has<SystemFunctionEnableDisableControlBehaviour>())
            {
                // The behaviour is fetched and disposed before it is removed, while it can still
                // be reached through Get.
                rf.Get<SystemFunctionEnableDisableControlBehaviour, SystemFunctionEnableDisableControlBehaviour>()!.Value
                    .Dispose();
                rf.Remove<SystemFunctionEnableDisableControlBehaviour, SystemFunctionEnableDisableControlBehaviour>();
            }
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
            // USE_DELAY_FALL_TIMES is forced to true only when no IDelayFallTimesHandler is
            // attached. RailFunctionRemoved unsets it under the same condition.
            if (!rf.Has<IDelayFallTimesHandler>())
            {
                rf.SetParameterValue("USE_DELAY_FALL_TIMES", true);
            }


            rf.SetParameterValue("TON_RISE_FROM_PINSTRAP", false);

            // The first rail function in the list is the main one that the others copy from. It
            // only receives the two flags above.
            if (sf.RailFunctions.IndexOf(rf) == 0)
            {
                return;
            }

            IRailFunction main = sf.RailFunctions[0];

            CopyEnum(sf, main, rf, "METHOD");
            CopyEnum(sf, main, rf, "CONTROL_PIN_POLARITY");

            // The connection on the main function's first device-control socket is shared, and
            // every device-control socket of the new rail function is connected to it.
            Maybe<IConnection> connection = main.GetDeviceCtrlSockets().MaybeFirst()
                .Bind(s => s.Connection);

            if (connection.HasValue)
            {
                foreach (ISocket socket in rf.GetDeviceCtrlSockets())
                {
                    ModelApi.Connect(connection.Value, socket);
                }
            }
            else
            {
                // if there is no main state control connection then make sure the other sequenced output state controls are not connected either
                foreach (ISocket socket in rf.GetDeviceCtrlSockets())
                {
                    ModelApi.Disconnect(socket);
                }
            }
        }

        private static void CopyEnum(ISystemFunction sf, IRailFunction mrf, IRailFunction rf, string name)
        {
            // Only enum names common to the whole system function are used, and a null or empty
            // set leaves everything unchanged. If the main function's value is among them, it is
            // copied to rf alone. Otherwise every rail function, the main one included, is reset
            // to the first common name. Example: common {A, B} with main at C sets all of them to
            // A.
            List<IParameterEnum>? parameterEnums = sf.GetInCommonParameterEnums(name).ToObject();
            if (parameterEnums is null || parameterEnums.IsEmpty())
            {
                return;
            }

            List<string> enumValues = parameterEnums.Select(e => e.Name).ToList();
            string? val = mrf.GetParameterEnumValue(name);
            if (enumValues.Contains(val))
            {
                rf.SetParameterEnumValue(name, val);
            }
            else
            {
                foreach (IRailFunction rf1 in sf.RailFunctions)
                {
                    rf1.SetParameterEnumValue(name, enumValues.First());
                }
            }
        }

        public void RailFunctionMoved(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RemovingRailFunction(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf)
        {
            if (!rf.Has<IDelayFallTimesHandler>())
            {
                rf.UnsetParameterValue("USE_DELAY_FALL_TIMES");
            }

            // These steps undo what RailFunctionAdded set up: the copied enum values are unset and
            // every device-control socket is disconnected.
            rf.UnsetParameterValue("METHOD");
            rf.UnsetParameterValue("CONTROL_PIN_POLARITY");
            foreach (ISocket socket in rf.GetDeviceCtrlSockets())
            {
                ModelApi.Disconnect(socket);
            }
        }
    }
}
