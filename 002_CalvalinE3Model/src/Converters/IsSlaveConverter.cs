/*
 * Keeps the turn-on and turn-off delays of the other rail functions in a system function in step
 * with its master rail function. ToFields and FromFields run the same sequence: lock the delay
 * parameters, recompute the delays from the master, run DefaultConverter, then lock and set the
 * parallel rise/fall times. The delays are derived before the default conversion runs. Validation
 * is left entirely to DefaultConverter.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
	internal class IsSlaveConverter :
		IParameterBidirectionalConverter, IParameterToFieldsConverter,
		IParameterFromFieldsConverter, IParameterValidator
	{
		public void ToFields(IConverterParameterData parameter)
		{
			LockParameters(parameter);
			SetSlaveDelays(parameter);
			DefaultConverter.Instance.ToFields(parameter);
			RiseFallTrackingConverter.LockParallelRiseFallTime(parameter);
			RiseFallTrackingConverter.SetParallelRiseFallTime(parameter);
		}

		public void FromFields(IConverterParameterData parameter)
		{
			LockParameters(parameter);
			SetSlaveDelays(parameter);
			DefaultConverter.Instance.FromFields(parameter);
			RiseFallTrackingConverter.LockParallelRiseFallTime(parameter);
			RiseFallTrackingConverter.SetParallelRiseFallTime(parameter);
		}

		public void Validate(IParameter p)
		{
			DefaultConverter.Instance.Validate(p);
		}

		private static void LockParameters(IConverterParameterData parameter)
		{
			if (parameter == null || parameter.RailFunction == null)
				return;

			// The preserve flag follows the current-sharing state only around this SetLock call
			// and is cleared again below, so it affects no other unlock.
			parameter.Model.PreserveBitFieldValuesAtUnlock = parameter.RailFunction.IsCurrentSharing();
			// The first argument is true only for a non-master rail function, so only the master
			// keeps TON_DELAY and TOFF_DELAY editable.
			parameter.RailFunction.SetLock(
				!parameter.RailFunction.IsMaster(),
				new[] { "TON_DELAY", "TOFF_DELAY" }
			);
			parameter.Model.PreserveBitFieldValuesAtUnlock = false;
		}

		/// <summary>
		/// Set slave delays when visibility of parameter are changed
		/// (because they are depending on each other)
		/// </summary>
		public static void SetSlaveDelays(IConverterParameterData parameter)
		{
			if (parameter == null || parameter.RailFunction == null)
				return;

			if (parameter.RailFunction.SystemFunction != null)
			{
				// MaybeFirst yields at most one master, so this runs once or, with no master, not
				// at all.
				foreach (var master in parameter.RailFunction.SystemFunction.RailFunctions.MaybeFirst(rf0 => rf0.IsMaster()))
				{
					SetSlaveDelays(master);
				}
			}
		}


		/// <summary>
		/// Set Time On/Off delays according to slave rules
		/// </summary>
		public static void SetSlaveDelays(IConverterRailFunctionData mrf)
		{
			if (mrf == null || !mrf.IsMaster() || mrf.SystemFunction == null)
				return;

			var tonDelayMaster = mrf.GetFirstOrDefaultValue<double>("TON_DELAY");
			var toffDelayMaster = mrf.GetFirstOrDefaultValue<double>("TOFF_DELAY");
			var toffFallMaster = mrf.GetFirstOrDefaultValue<double>("TOFF_FALL");
			// Every rail function except the master is updated, whatever its own role.
			foreach (var rf in mrf.SystemFunction.RailFunctions.Where(rf => !rf.RailFunctionEquals(mrf)))
			{
				var paramTonDelayMaster = rf.GetParameter<double>("TON_DELAY").Value;
				var paramToffDelayMaster = rf.GetParameter<double>("TOFF_DELAY").Value;

				if (paramTonDelayMaster.ModelClass.CanSetSlaveTonDelay())
				{
					paramTonDelayMaster.ModelClass.SetTonDelay(paramTonDelayMaster, mrf, rf, tonDelayMaster);
				}

				// The master's turn-off delay, fall time and TaccPos, minus this rail function's
				// TaccNeg, are clamped to this rail function's minimum and the master's maximum.
				// For example, 5 + 2 + 1 − 3 = 5 stays 5 within 0..10. Math.Min is applied last,
				// so the maximum wins if the bounds cross.
				paramToffDelayMaster.Value =
					Math.Min(
						Math.Max(
							rf.GetToffDelayMin(),
							toffDelayMaster + toffFallMaster + mrf.GetTaccPos() - rf.GetTaccNeg()
						),
						mrf.GetToffDelayMax());

				// Decrease delay when current sharing is active.
				var delayReductionWhenBalancingActive = rf.IsCurrentSharing() ? 10 : 0;
				// The other TON_DELAY parameters copy the first one, reduced by 10 under current
				// sharing and floored at 0. For example, 4 becomes max(4 − 10, 0) = 0.
				foreach (var p in rf.GetParameter<double>("TON_DELAY")
					.Filter(p => !p.ParameterEquals(paramTonDelayMaster)))
				{
					p.Value = Math.Max(paramTonDelayMaster.Value - delayReductionWhenBalancingActive, 0);
				}

				foreach (var p in rf.GetParameter<double>("TOFF_DELAY")
					.Filter(p => !p.ParameterEquals(paramToffDelayMaster)))
				{
					p.Value = Math.Max(paramToffDelayMaster.Value - delayReductionWhenBalancingActive, 0);
				}
			}
		}
	}
}
