/*
 * Groups each system function's rail functions into sequencing controls and keeps their power-up
 * and power-down orders contiguous. It also copies each control's polarity into its rail
 * functions' control-pin polarity parameter, and reports sequencing errors against the order
 * parameters. A rail function added to a system function goes into an empty control, or into a new
 * one. A new control goes last in power-up order and first in power-down order, and removing a
 * control closes the gap it leaves. Validation works out the errors for a whole system function
 * once, caches them in static collections keyed by rail function, and clears that cache when the
 * root's transaction ends.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Acts on change notifications from rails, system functions and sequencing controls, and
    /// validates rail functions; handlers with empty bodies leave the model unchanged.
    /// </summary>
    internal class ExternalSequencingInitializer: IRailFunctionInitializer, ISystemFunctionInitializer,IRailFunctionValidator, ISequencerInitializer, ISequencingControlInitializer
    {

        #region IRailFunctionInitializer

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
            // Any phase added to a rail function turns on delay and fall times for that rail
            // function.
            rf.SetParameterValue("USE_DELAY_FALL_TIMES", true);
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase rp)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase rp)
        {
        }

        #endregion

        #region ISystemFunctionInitializer

        public void RailFunctionMoved(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RailFunctionAdded(ISystemFunction sf, IRailFunction rf)
        {
            var root = sf.Root;
            // During undo/redo or unserialisation the model is rebuilt as recorded, so no defaults
            // are written and no control is created or reused.
            if (root.UndoRedoInProgress || root.UnserialisationInProgress)
            {
                return;
            }
            rf.SetParameterValue("PRECISE_TIMING", 1);
            rf.SetParameterEnumValue("METHOD", "CTRL_PIN");
            rf.SetParameterValue("TON_RISE_FROM_PINSTRAP", false);

            // An existing control with no rail functions is reused before a new one is made, so
            // each added rail function ends up in its own control unless an empty one is waiting.
            var sequencingControl = sf.SequencingControls.FirstOrDefault(sc0 => sc0.RailFunctions.IsEmpty());
            if (sequencingControl != null)
            {
                sequencingControl.RailFunctions.Add(rf);
                return;
            }
            ModelApi.CreateAndAddSequencingControl(sf.Root, sf).RailFunctions.Add(rf);
        }
        public void RemovingRailFunction(ISystemFunction sf, IRailFunction rf)
        {
            var root = sf.Root;
            if (root.UndoRedoInProgress || root.UnserialisationInProgress)
            {
                return;
            }
            
            // MaybeFirst yields at most one control, so only the first control holding the rail
            // function is updated; a control emptied this way is removed instead of being left
            // empty.
            foreach (var sequencingControl in sf.SequencingControls
                .MaybeFirst(sc => sc.RailFunctions.Contains(rf)))
            {
                sequencingControl.RailFunctions.Remove(rf);
                if (sequencingControl.RailFunctions.IsEmpty())
                {
                    ModelApi.RemoveSequencingControl(sf, sequencingControl);
                }
            }
            
        }

        public void SequencingControlAdded(ISystemFunction sf, ISequencingControl sc)
        {
            var root = sf.Root;
            if (root.UndoRedoInProgress || root.UnserialisationInProgress)
            {
                return;
            }
            // Example: with power-up orders 1, 2, 3 the new control gets 4, and power-down orders
            // 1, 2, 3 become 2, 3, 4 while the new control takes 1. ToList fixes the power-up list
            // before sc is changed.
            var pusc = GetPowerUpSequence(sf).ToList();
            var pdsc = GetPowerDownSequence(sf);
            sc.PowerUpOrder = pusc.Any() ? pusc.Last().PowerUpOrder + 1 : 1;

            // OrderBy buffers the filtered controls when the loop starts, so raising
            // PowerDownOrder inside the loop does not disturb the enumeration.
            foreach (var cont in pdsc)
            {
                cont.PowerDownOrder++;
            }

            sc.PowerDownOrder = 1;
        }

        public void RemovingSequencingControl(ISystemFunction sf, ISequencingControl sc)
        {
            var root = sf.Root;
            if (root.UndoRedoInProgress || root.UnserialisationInProgress)
            {
                return;
            }
            
            // Example: removing the control with power-up order 2 out of 1 to 4 turns orders 3 and
            // 4 into 2 and 3, keeping the sequence without gaps; the removed control itself is
            // never matched because its order is not greater than itself.
            var pusc = GetPowerUpSequence(sf);
            var pdsc = GetPowerDownSequence(sf);
            
                foreach ( var s0c0 in  pusc.Where(sc0 => sc0.PowerUpOrder > sc.PowerUpOrder))
                {
                    s0c0.PowerUpOrder--;
                }

                foreach ( var s0c0 in pdsc.Where(sc0 => sc0.PowerDownOrder > sc.PowerDownOrder))
                {
                    s0c0.PowerDownOrder--;
                }
        }

        public void SequencingControlRemoved(ISystemFunction sf, ISequencingControl sc)
        {
        }

        /// <summary>
        /// Controls with an order of zero or less count as unsequenced and are left out; the query
        /// is lazy and is evaluated again on each enumeration.
        /// </summary>
        private static IEnumerable<ISequencingControl> GetPowerUpSequence(ISystemFunction sf)
        {
            return sf.SequencingControls.Where(sc => sc.PowerUpOrder > 0).OrderBy(sc => sc.PowerUpOrder);
        }

        private static IEnumerable<ISequencingControl> GetPowerDownSequence(ISystemFunction sf)
        {
            return sf.SequencingControls.Where(sc => sc.PowerDownOrder > 0).OrderBy(sc => sc.PowerDownOrder);
        }

        #endregion

        #region ISequencingControlInitializer

        public void RailFunctionAdded(ISequencingControl sc, IRailFunction rf)
        {
            // The check stops a second behavior, and a second polarity subscription, from being
            // attached to the same rail function.
            if (!rf.Has<SequencingControlBehavior>())
            {
                rf.Set(new SequencingControlBehavior(sc, rf));
            }
        }        

        public void RemovingRailFunction(ISequencingControl sc, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(ISequencingControl sc, IRailFunction rf)
        {
            if (rf.Has<SequencingControlBehavior>())
            {
                // Each behavior is disposed before it is detached, so its handlers on the
                // control's fields are removed as well.
                rf.Get<SequencingControlBehavior>().Value.Dispose();
                rf.Remove<SequencingControlBehavior>();
            }
            if (!rf.Has<SystemFunctionEnableDisableControlBehaviour>())
            {
                return;
            }
            rf.Get<SystemFunctionEnableDisableControlBehaviour>().Value.Dispose();
            rf.Remove<SystemFunctionEnableDisableControlBehaviour>();
        }

        #endregion

        #region IRailFunctionValidator

        /// <summary>
        /// Static caches shared by every instance and every system function; they hold results only
        /// until the current transaction ends.
        /// </summary>
        private static readonly List<IRailFunction> ValidatedFunctions = new List<IRailFunction>();
        private static readonly IDictionary<IRailFunction, ISequenceError> PowerUpErrors = new Dictionary<IRailFunction, ISequenceError>();
        private static readonly IDictionary<IRailFunction, ISequenceError> PowerDownErrors = new Dictionary<IRailFunction, ISequenceError>();

        private static void ValidateSystemFunction(ISystemFunction sf)
        {
            // Unlike the power-up and power-down helpers, these queries keep controls with an
            // order of zero and sort them ahead of the positive ones.
            var powerUpSequenceOrdered =
                from sc in sf.SequencingControls
                orderby sc.PowerUpOrder
                select sc.RailFunctions;

            var powerDownSequenceOrdered =
                from sc in sf.SequencingControls
                orderby sc.PowerDownOrder
                select sc.RailFunctions;

            var powerUpErrors = SequenceValidator.ValidateSequence(
                powerUpSequenceOrdered,
                PowerTransitionState.PowerUp);

            foreach (var powerUpError in powerUpErrors)
            {
                // Errors are keyed by their first rail function, so only the first error reported
                // for a rail function is kept.
                if (!PowerUpErrors.ContainsKey(powerUpError.FirstRailFunction))
                {
                    PowerUpErrors.Add(powerUpError.FirstRailFunction, powerUpError);
                }
            }

            var powerDownErrors = SequenceValidator.ValidateSequence(
                powerDownSequenceOrdered,
                PowerTransitionState.PowerDown);

            foreach (var powerDownError in powerDownErrors)
            {
                if (!PowerDownErrors.ContainsKey(powerDownError.FirstRailFunction))
                {
                    PowerDownErrors.Add(powerDownError.FirstRailFunction, powerDownError);
                }
            }
            foreach (var sc in sf.SequencingControls)
            {
                foreach (var rf in sc.RailFunctions)
                {
                    // A rail function whose polarity parameter has no value matching its control's
                    // polarity is flagged, naming its rail, or an empty name if no rail is found.
                    var polarity = sc.GetFirstOrDefaultValue<bool>("CONTROL_POLARITY_LOW") ? "ACTIVE_LOW" : "ACTIVE_HIGH";
                    foreach (var cpPol in rf.GetParameter("CONTROL_PIN_POLARITY"))
                    {
                        if (!cpPol.HasEnum(polarity))
                        {
                            ValidationError.Set(cpPol, "Control pin polarity "  +polarity + " not supported for " + rf.GetAncestor<IRail>().Map(r=>r.Name).FromMaybe(""));
                        }
                    }
                }
            }
        }

        public void Validate(IRailFunction rf)
        {
            var systemFunction = rf.SystemFunction;
            // The first call for a rail function validates its whole system function and marks all
            // of that function's rail functions, so later calls in the same transaction only look
            // up the cached errors.
            if (!ValidatedFunctions.Contains(rf))
            {
                ValidateSystemFunction(rf.SystemFunction);
                ValidatedFunctions.AddRange(systemFunction.RailFunctions);
                rf.Root.TransactionEnded += OnTransactionEnded;
            }
            // The loop body runs only when the rail function has this parameter; the message goes
            // on the parameter itself.
            foreach (var pUpEnableOrder in rf.GetParameter<int>("POWER_UP_ORDER"))
            {
                ISequenceError error;
                if (PowerUpErrors.TryGetValue(rf, out error))
                {
                    ValidationError.Set(pUpEnableOrder, ErrorMsg(error, PowerTransitionState.PowerUp));
                }
            }
            foreach (var pUpEnableOrder in rf.GetParameter<int>("POWER_DOWN_ORDER"))
            {
                ISequenceError error;
                if (PowerDownErrors.TryGetValue(rf, out error))
                {
                    ValidationError.Set(pUpEnableOrder, ErrorMsg(error, PowerTransitionState.PowerDown));
                }
            }
        }
        
        private static void OnTransactionEnded(object sender, System.EventArgs e)
        {
            // With nothing cached there is no root to unsubscribe from, so the handler returns
            // early.
            if (ValidatedFunctions.IsEmpty())
            {
                return;
            }
            // The handler is removed from the root of the first cached rail function, and all
            // three caches are cleared so the next transaction validates again from scratch.
            ValidatedFunctions.First().Root.TransactionEnded -= OnTransactionEnded;
            ValidatedFunctions.Clear();
            PowerUpErrors.Clear();
            PowerDownErrors.Clear();
        }
        private string LoadName(ILoadInput li)
        {
            // Example: input "VDD" on load "U1" gives "U1: VDD"; with no load ancestor the result
            // is just "VDD".
            var loadName = li.GetAncestor<ILoad>().Bind(l => l.Name + ": ").FromMaybe("") + li.Name;
            return loadName;
        }

        private string ErrorMsg(ISequenceError err, PowerTransitionState state)
        {
            if (err.SourceError)
            {
                return SourceErrorMsg(err, state);
            }
            // Names come from the parents of the rail functions. Example for power up with first
            // "A" and second "B": "B should power up before A:", a blank line, then the
            // connected-load detail in brackets.
            var frfName = err.FirstRailFunction.Parent.Name;
            var srfName = err.SecondRailFunction.Parent.Name;
            var firstInput = err.FirstLoadInput;
            var secondInput = err.SecondLoadInput;
            var powerState = state == PowerTransitionState.PowerUp ? "power up" : "power down";

            return srfName + " should " + powerState + " before " + frfName + ":\n\n"
                   + "(Connected load " + LoadName(secondInput) + ": should " + powerState + " before " + LoadName(firstInput) + ")";
        }

        private string SourceErrorMsg(ISequenceError err, PowerTransitionState state)
        {
            var frfName = err.FirstRailFunction.Parent.Name;
            var srfName = err.SecondRailFunction.Parent.Name;
            // For power down the direction is reversed: the source should power down after the
            // rail it supplies.
            return state == PowerTransitionState.PowerUp ? frfName + " is source for " + srfName + " and should power up before " + srfName :
                frfName + " is source for " + srfName + " and should power down after " + srfName;
        }
        #endregion
    }

    /// <summary>
    /// Stored on a rail function as an attribute, it keeps the rail function's control-pin polarity
    /// parameter in step with its control's polarity field until it is disposed.
    /// </summary>
    internal class SequencingControlBehavior : IModelAttributeKeyNoUndo, System.IDisposable
    {
        private readonly ISequencingControl _sequencingControl;
        private readonly IRailFunction _railFunction;
        private bool _isDisposed;
        public SequencingControlBehavior(ISequencingControl sc, IRailFunction rf)
        {
            _sequencingControl = sc;
            _railFunction = rf;
            // The polarity is applied once at construction and again each time a polarity field's
            // value changes.
            SetCtrlPinPolarity();
            foreach (var cont in sc.FindValueField("CONTROL_POLARITY_LOW"))
            {
                cont.PropertyChanged += CtrlPolarityOnPropertyChanged;
            }
        }

        private void CtrlPolarityOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to Value affect the polarity; other property notifications are ignored.
            if (e.PropertyName != "Value")
            {
                return;
            }
            SetCtrlPinPolarity();
        }

        private void SetCtrlPinPolarity()
        {
            var polarity = _sequencingControl.GetFirstOrDefaultValue<bool>("CONTROL_POLARITY_LOW") ? "ACTIVE_LOW" : "ACTIVE_HIGH";
            foreach (var cpPol in _railFunction.GetParameter("CONTROL_PIN_POLARITY"))
            {
                // A polarity the parameter does not support is left unset here; validation reports
                // it instead.
                if (cpPol.HasEnum(polarity))
                {
                    cpPol.SetEnumValue(polarity);
                }
            }
        }

        public void Dispose()
        {
            // Dispose can be called more than once; only the first call removes the subscriptions.
            if (_isDisposed)
            {
                return;
            }
            _isDisposed = true;

            foreach (var cont in _sequencingControl.FindValueField("CONTROL_POLARITY_LOW"))
            {
                cont.PropertyChanged -= CtrlPolarityOnPropertyChanged;
            }
        }
    }
}
