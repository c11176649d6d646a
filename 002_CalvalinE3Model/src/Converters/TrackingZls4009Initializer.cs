/*
 * Passes rail-function and phase events on to the rail function or system function itself, and
 * hands validation to TrackingValidator.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

#pragma warning disable SA1600 // ElementsMustBeDocumented
namespace Calvalin.E3.Model.Converters
{
    internal class TrackingZls4009Initializer :
        IRailFunctionInitializer, ISystemFunctionInitializer, IRailFunctionValidator
    {
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
        }

        public void PhaseAdded(IRail rail, IRailFunction railFunction, IPhase rp)
        {
            // The false flag is passed through unchanged with the new phase.
            railFunction.PhaseAdded(rp, false);
        }

        public void RemovingPhase(IRail rail, IRailFunction railFunction, IPhase rp)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction railFunction, IPhase rp)
        {
            railFunction.PhaseRemoved(rp);
        }

        public void RailFunctionAdded(ISystemFunction sf, IRailFunction rf)
        {
            // Only completed adds and removals reach the system function; the moved and removing
            // hooks do nothing.
            sf.RailFunctionAdded(rf);
        }

        public void RailFunctionMoved(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RemovingRailFunction(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf)
        {
            sf.RailFunctionRemove(rf);
        }

        public void Validate(IRailFunction rf)
        {
            // All checks for this rail function are left to TrackingValidator.
            TrackingValidator.Validate(rf);
        }
    }
}
