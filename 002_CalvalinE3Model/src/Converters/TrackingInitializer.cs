/*
 * Connects tracking to lifecycle events: phase additions and removals go to the rail function,
 * completed rail function additions and removals go to the system function, and validation goes to
 * TrackingValidator. The other events do nothing.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
	internal class TrackingInitializer : IRailFunctionInitializer, ISystemFunctionInitializer, IRailFunctionValidator
	{
		public void RailFunctionAdded(IRail rail, IRailFunction rf)
		{
			// No op
		}

		public void RemovingRailFunction(IRail rail, IRailFunction rf)
		{
			// No op
		}

		public void RailFunctionRemoved(IRail rail, IRailFunction rf)
		{
			// No op
		}

		public void PhaseAdded(IRail rail, IRailFunction railFunction, IPhase rp)
		{
			railFunction.PhaseAdded(rp, true);
		}

		public void RemovingPhase(IRail rail, IRailFunction railFunction, IPhase rp)
		{
			// No op
		}

		public void PhaseRemoved(IRail rail, IRailFunction railFunction, IPhase rp)
		{
			railFunction.PhaseRemoved(rp);
		}

		public void RailFunctionAdded(ISystemFunction sf, IRailFunction rf)
		{
			sf.RailFunctionAdded(rf);
		}

		public void RailFunctionMoved(ISystemFunction sf, IRailFunction rf)
		{
			// No op
		}

		public void RemovingRailFunction(ISystemFunction sf, IRailFunction rf)
		{
			// No op
		}

		public void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf)
		{
			// The system function is told only after removal; the RemovingRailFunction hooks do
			// nothing.
			sf.RailFunctionRemove(rf);
		}

		public void Validate(IRailFunction rf)
		{
			TrackingValidator.Validate(rf);
		}
	}
}
