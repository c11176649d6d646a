/*
 * Keeps a rail group's device layout in step with the rail function's PARALLEL_CONFIGURATION
 * parameter. When a rail function is added, a Behaviour is attached to the rail and listens to
 * that parameter's property changes. A Value change to SINGLE_DEVICE or MULTI_DEVICE reshapes the
 * parent rail group through ModelApi, and a change of pin-strap default clears the parameter's own
 * setting. Outside undo, redo and loading, the device's CFG pin-strap defaults for that parameter
 * are also applied when the function is added. Removing the rail function disposes and detaches
 * the Behaviour.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    public class ParallelInitializer : IRailFunctionInitializer
    {
        /// <summary>
        /// Stored on the rail as a model attribute keyed by its own type; RailFunctionAdded only
        /// creates one when the rail has none, and it holds the parameter subscription until
        /// disposed.
        /// </summary>
        private class Behaviour : Model.IModelAttributeKeyNoUndo, IDisposable
        {
            private readonly IRail _rail;
            private readonly IParameter _parameter;
            private bool _isDisposed;

            public Behaviour(IRail rail, IParameter parameter)
            {
                _rail = rail;
                _parameter = parameter;
                // The handler stays attached until Dispose; without that call the rail group would
                // keep reacting to this parameter after the rail function is removed.
                _parameter.PropertyChanged += ParameterOnPropertyChanged;
            }

            private void ParameterOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
            {
                var m = _rail.Root;
                // Property changes raised during undo/redo or while the model is being loaded are
                // ignored, so only live edits reshape the rail group.
                if (m.UndoRedoInProgress || m.UnserialisationInProgress)
                {
                    return;
                }

                var rg = (IRailGroup)_rail.Parent;
                switch (args.PropertyName)
                {
                    case nameof(Model.Parameter<object>.PinStrapDefaultValue):
                        // A new pin-strap default drops the parameter's current setting through
                        // Unset.
                        _parameter.Unset();
                        break;
                    case nameof(Model.Parameter<object>.Value):
                        // Any other enum value leaves the rail group as it is.
                        if (_parameter.IsEnumValue("SINGLE_DEVICE"))
                        {
                            ModelApi.MakeRailGroupSingleDevice(rg);
                        }
                        else if (_parameter.IsEnumValue("MULTI_DEVICE"))
                        {
                            ModelApi.MakeRailGroupMultiDevice(rg);
                        }
                        break;
                }
            }

            /// <inheritdoc />
            public void Dispose()
            {
                // Dispose may run more than once; only the first call unsubscribes.
                if (_isDisposed)
                {
                    return;
                }

                _isDisposed = true;
                _parameter.PropertyChanged -= ParameterOnPropertyChanged;
            }
        }

        /// <inheritdoc />
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            // An early return below ends the whole method, not just this iteration, so later
            // matching parameters are then not handled.
            foreach (var p in rf.GetParameter<int>("PARALLEL_CONFIGURATION"))
            {
                // A second matching parameter does not replace an existing Behaviour; only the
                // first one is kept.
                if (!rail.Has<Behaviour>())
                {
                    rail.Set<Behaviour, Behaviour>(new Behaviour(rail, p));
                }

                var m = rail.Root;
                // The Behaviour is attached before this check, so it exists after loading and undo
                // as well; pin-strap defaults are not pushed when the parameter already has a
                // pin-strap default.
                if (m.UnserialisationInProgress || m.UndoRedoInProgress || p.HasPinStrapDefaultValue)
                {
                    return;
                }

                // The device of the rail's first phase supplies the pin straps; a rail with no
                // phases or no device stops here.
                var d = rail.Phases.FirstOrDefault()?.Device;
                if (d == null)
                {
                    return;
                }

                // Each CFG pin strap that has a setting applies its PARALLEL_CONFIGURATION
                // defaults to the device through SetTo; straps without a setting are skipped.
                foreach (var ps in d.FindPinStrap("CFG"))
                {
                    if (ps.Setting == null)
                    {
                        continue;
                    }

                    foreach (var psd in ps.Setting.ParameterDefaults)
                    {
                        if ("PARALLEL_CONFIGURATION".Equals(psd.ParameterClass.Name))
                        {
                            psd.SetTo(d);
                        }
                    }
                }
            }
        }

        /// <inheritdoc />
        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        /// <inheritdoc />
        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            // The Behaviour is disposed before it is removed, so the parameter no longer holds its
            // handler.
            foreach (var b in rail.Get<Behaviour, Behaviour>())
            {
                b.Dispose();
                rail.Remove<Behaviour, Behaviour>();
            }
        }

        /// <inheritdoc />
        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        /// <inheritdoc />
        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        /// <inheritdoc />
        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
        }
    }
}
