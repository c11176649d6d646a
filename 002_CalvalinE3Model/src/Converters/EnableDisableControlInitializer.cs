/*
 * Attaches to a rail a listener on a rail function's "METHOD" integer parameter. When that
 * parameter's Value changes to anything other than the "CTRL_PIN" enum value, the listener
 * disconnects, through ModelApi, each socket returned by the rail's GetDeviceCtrlSockets. The
 * listener is stored on the rail as a Behaviour attribute. Adding a rail function creates the
 * listener, and removing one disposes it and then removes the attribute. The phase hooks and
 * RemovingRailFunction do nothing.
 */
using System;
using System.ComponentModel;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// This class disconnects the device ctrl sockets
    /// when the Enable Disable control method is changed to a mode other than pin mode
    /// </summary>
    internal class EnableDisableControlInitializer : Interface.IRailFunctionInitializer
    {
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            // A rail holds at most one Behaviour, so a second rail function added to the same rail
            // gets no listener of its own.
            if (rail.Has<Behaviour>())
            {
                return;
            }

            // If the function yields no METHOD parameter, nothing is attached and later method
            // changes disconnect nothing.
            foreach (var controlParameter in rf.GetParameter<int>("METHOD"))
            {
                rail.Set<Behaviour, Behaviour>(new Behaviour(rail, controlParameter));
            }
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            if (!rail.Has<Behaviour>())
            {
                return;
            }

            // Disposing before removal detaches the PropertyChanged handler, so the parameter
            // stops calling into a listener that is no longer on the rail.
            foreach (var behaviour in rail.Get<Behaviour, Behaviour>())
            {
                behaviour.Dispose();
            }

            rail.Remove<Behaviour, Behaviour>();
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

        private class Behaviour : IModelAttributeKeyNoUndo, IDisposable
        {
            private readonly IRail _rail;
            private readonly IParameter _parameter;
            private bool _isDisposed;

            public Behaviour(IRail rail, IParameter parameter)
            {
                _rail = rail;
                _parameter = parameter;
                // This subscription stays live until Dispose, which is the only place it is
                // undone.
                parameter.PropertyChanged += ParameterOnPropertyChanged;
            }

            private void ParameterOnPropertyChanged(object sender, PropertyChangedEventArgs args)
            {
                // Other property names are ignored, and the enum is read when the event fires, so
                // a change to CTRL_PIN leaves the sockets connected.
                if ("Value".Equals(args.PropertyName) && !_parameter.IsEnumValue("CTRL_PIN"))
                {
                    foreach (var deviceSocket in _rail.GetDeviceCtrlSockets())
                    {
                        ModelApi.Disconnect(deviceSocket);
                    }
                }
            }

            public void Dispose()
            {
                // The flag makes repeated Dispose calls harmless, since the handler is only
                // unsubscribed once.
                if (_isDisposed)
                {
                    return;
                }

                _isDisposed = true;

                _parameter.PropertyChanged -= ParameterOnPropertyChanged;
            }
        }
    }
}
