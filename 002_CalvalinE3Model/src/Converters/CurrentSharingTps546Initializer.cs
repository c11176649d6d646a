/*
 * Runs when a rail function is added to or removed from a rail, acting on the device of the rail's
 * first phase. On add, it resets PMBUS_ADDRESS pin straps to their defaults, then unsets and locks
 * the INTERLEAVE registers. On remove, it resets the straps again and unlocks the registers. The
 * other four hooks do nothing.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
	public class CurrentSharingTps546Initializer : IRailFunctionInitializer
	{
		public void RailFunctionAdded(IRail rail, IRailFunction rf)
		{
			//// addresses and interleave
			var device = rail.Phases[0].Device;
			foreach (var strap in device.FindPinStrap("PMBUS_ADDRESS"))
			{
				strap.SetPinStrapDefaultValues();
			}

			foreach (var register in device.FindRegisters("INTERLEAVE"))
			{
				register.Unset();
				register.IsReadonly = true;
			}
		}

		public void RailFunctionRemoved(IRail rail, IRailFunction rf)
		{
			//// addresses and interleave
			var device = rail.Phases[0].Device;
			foreach (var strap in device.FindPinStrap("PMBUS_ADDRESS"))
			{
				strap.SetPinStrapDefaultValues();
			}

			foreach (var register in device.FindRegisters("INTERLEAVE"))
			{
				// Only the read-only flag is lifted here, so the INTERLEAVE register stays unset
				// until something sets it again.
				register.IsReadonly = false;
			}
		}

		public void RemovingRailFunction(IRail rail, IRailFunction rf)
		{
		}

		public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
		{
		}

		public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
		{
		}

		public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
		{
		}
	}
}
