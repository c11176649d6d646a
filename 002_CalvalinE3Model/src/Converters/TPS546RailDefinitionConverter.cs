/*
 * Keeps the rail's structure in step with its phase count. When a rail function with
 * NUMBER_OF_PHASES is added, a Behaviour attached to the rail watches that parameter. On Value
 * changes outside undo/redo and unserialisation, it queues a finaliser that upgrades the
 * variable-phase rail. Removing the rail function disposes and removes the Behaviour, and phase
 * additions and removals recompute the MSEL2 slave pin strap. As a converter, the class maps
 * NUMBER_OF_PHASES to and from the BCX_STOP bitfield shifted by one, and reads INTERLEAVE and
 * SYNC_CONFIG as 0.
 */
using System;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Utils;
using JetBrains.Annotations;
using System.ComponentModel;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    class Tps546RailDefinitionConverter : IRailFunctionInitializer, IParameterBidirectionalConverter
    {
        #region IRailFunctionInitializer

        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            foreach (var p in rf.GetParameter<int>("NUMBER_OF_PHASES"))
            {
                // The Has check keeps a rail at one Behaviour, so a repeated add does not
                // subscribe a second handler.
                if (!rail.Has<Behaviour>()) rail.Set(new Behaviour(rail, p));
            }
        }
        
        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            foreach (var item in rail.Get<Behaviour>())
            {
                // Dispose unsubscribes from the parameter before the attribute is dropped;
                // removing the attribute without it would leave the handler attached.
                item.Dispose();
                rail.Remove<Behaviour>();
            }
        }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            var root = rail.Root;
            // During unserialisation or undo/redo the pin strap is not recomputed on add;
            // PhaseRemoved has no such guard.
            if (root.UnserialisationInProgress || root.UndoRedoInProgress)
            {
                return;
            }
            rail.SetMsel2SlavePinStrap();
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            rail.SetMsel2SlavePinStrap();
        }
        #endregion
        #region IParameterbidirectionalconverter

        public void FromFields(IConverterParameterData parameter)
        {
            switch (parameter.ModelClass.Name)
            {
                case "NUMBER_OF_PHASES":
                {
                    foreach (var bitField in parameter.GetBitFields("BCX_STOP"))
                    {
                        // BCX_STOP stores the phase count minus one, so an enum value of 2 reads
                        // as 3 phases.
                        parameter.Cast<int>().Value = Conversion.Enum(bitField.Value) + 1;
                        // This is true only when STACK_CONFIG_FROM_PINSTRAP exists, has a
                        // STACK_CONFIG bitfield and that bitfield's enum value is PIN_DETECT; any
                        // missing step yields false.
                        var stackConfigFromPinStrap = parameter.RailFunction.GetParameter<bool>("STACK_CONFIG_FROM_PINSTRAP")
                            .Bind(p => p.GetBitFields("STACK_CONFIG").MaybeFirst())
                            .Bind(scBf => scBf.GetEnumValue().Map(v => "PIN_DETECT".Equals(v)))
                            .FromMaybe(false);
                        parameter.ConfigureOverridablePinStrapParameter(stackConfigFromPinStrap, "MSEL2");
                    }
                    break;
                }
                case "INTERLEAVE":
                case "SYNC_CONFIG":
                {
                    // These parameters are always read as 0 whatever their bitfields hold, and
                    // ToFields leaves them untouched.
                    parameter.Cast<double>().Value = 0;
                    break;
                }
            }
        }

        /// <summary>
        /// This converter converts both ways. If this is called for other
        /// parameters than the expected number of phases parameter, the method
        /// will do nothing.
        /// </summary>
        public void ToFields(IConverterParameterData parameter)
        {
            if (!"NUMBER_OF_PHASES".Equals( parameter.ModelClass.Name))
            {
                return;
            }

            foreach (var bitField in parameter.GetBitFields("BCX_STOP"))
            {
                // This is the inverse of FromFields: 3 phases are written as enum value 2, sized
                // to the bitfield's length.
                bitField.Value = Conversion.Enum(parameter.Cast<int>().Value - 1, bitField.ModelClass.Length);
            }
        }
        #endregion

        #region Private class Behaviour
        /// <summary>
        /// Holds the rail so the handler can reach the model root. It subscribes in its constructor
        /// and must be disposed to unsubscribe.
        /// </summary>
        private class Behaviour : IModelAttributeKeyNoUndo, IDisposable
        {
            private readonly IRail _rail;
            private readonly IParameter _parameter;
            private bool _isDisposed;

            public Behaviour(IRail rail, IParameter parameter)
            {
                _rail = rail;
                _parameter = parameter;
                _parameter.PropertyChanged += ParameterOnPropertyChanged;
            }

            private void ParameterOnPropertyChanged(object sender, PropertyChangedEventArgs args)
            {
                IModel root = _rail.Root;
                // Changes made while replaying undo/redo or loading are ignored, so no upgrade is
                // queued for them.
                if (root.UndoRedoInProgress || root.UnserialisationInProgress)
                {
                    return;
                }
                switch (args.PropertyName)
                {
                    case "Value":
                        // The upgrade is not run inside the change notification; it is handed to
                        // the model as a finaliser with structural priority.
                        root.AddTransactionFinaliser(Priority.Structural, () => ModelApi.UpgradeVariablePhaseRail(_rail));
                        break;
                }
            }

            public void Dispose()
            {
                // Repeated Dispose calls do nothing, so the handler is removed only once.
                if (_isDisposed)
                {
                    return;
                }

                _isDisposed = true;
                _parameter.PropertyChanged -= ParameterOnPropertyChanged;
            }
        }
        #endregion
    }
}
