/*
 * Attaches change handlers to a rail function's parameters when it is added and detaches the same
 * ones when it is removed. The handlers keep load-step defaults in step with cell device count and
 * VOUT, and keep the MAX_BANDWIDTH_REQ default in step with switching frequency. The cell device
 * handler also re-derives VOUT_ACCURACY. Phase additions and removals recompute the load-step
 * defaults and VOUT_ACCURACY, but not during undo/redo or unserialisation, when stored values
 * apply. Validation requires at least one capacitor in each capacitance-count pair.
 */
using Calvalin.E3.Model.Model;
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
	// not container dependent
	public class LoopCompensatorInitializer : IUpgradeSafeRailFunctionInitializer, IRailFunctionValidator
	{
		public void RailFunctionAdded(IRail rail, IRailFunction rf)
		{
			// During undo/redo or loading, values come from the stored state, so defaults are not
			// recomputed; the handlers are attached all the same.
			if (!rail.Root.UndoRedoInProgress && !rail.Root.UnserialisationInProgress)
			{
				SetLoadStepDefaults(rail, rf);
			}
			foreach (var typTolParameterName in _typTolParameterNames)
			{
				foreach (var p in rf.GetParameter<double>(typTolParameterName))
				{
					p.PropertyChanged += OnPropertyChanged;
				}
			}
			foreach (var cellDevicesParameter in rf.GetParameter<int>("NUMBER_OF_CELL_DEVICES"))
			{
				cellDevicesParameter.PropertyChanged += OnNumCellDevicesChanged;
			}
			foreach (var switchingFrequencyParameter in rf.GetParameter<double>("SWITCHING_FREQUENCY"))
			{
				switchingFrequencyParameter.PropertyChanged += OnSwitchingFrequencyChanged;
			}
			// The VOUT handler is attached only for products whose IOUT max depends on VOUT;
			// RailFunctionRemoved tests the same condition so each subscription is undone.
			if (rail.GetProduct().IsIoutMaxDependentOnVout())
			{
				foreach (var voutParameter in rf.GetParameter<double>("VOUT"))
				{
					voutParameter.PropertyChanged += OnVoutParameterPropertyChanged;
				}
			}
		}

		public void RemovingRailFunction(IRail rail, IRailFunction rf)
		{
		}

		/// <summary>
		/// Mirrors the subscriptions in RailFunctionAdded one for one, so a handler added there
		/// must also be removed here.
		/// </summary>
		public void RailFunctionRemoved(IRail rail, IRailFunction rf)
		{
			foreach (var typTolParameterName in _typTolParameterNames)
			{
				foreach (var p in rf.GetParameter<double>(typTolParameterName))
				{
					p.PropertyChanged -= OnPropertyChanged;
				}
			}
			foreach (var cellDevicesParameter in rf.GetParameter<int>("NUMBER_OF_CELL_DEVICES"))
			{
				cellDevicesParameter.PropertyChanged -= OnNumCellDevicesChanged;
			}
			foreach (var switchingFrequencyParameter in rf.GetParameter<double>("SWITCHING_FREQUENCY"))
			{
				switchingFrequencyParameter.PropertyChanged -= OnSwitchingFrequencyChanged;
			}
			if (rail.GetProduct().IsIoutMaxDependentOnVout())
			{
				foreach (var voutParameter in rf.GetParameter<double>("VOUT"))
				{
					voutParameter.PropertyChanged -= OnVoutParameterPropertyChanged;
				}
			}
		}

		public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
		{
		}

		/// <summary>
		/// Re-running FromFields makes VOUT_ACCURACY re-derive its value from its fields once the
		/// phase set has changed.
		/// </summary>
		public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
		{
			if (rail.Root.UndoRedoInProgress || rail.Root.UnserialisationInProgress)
			{
				return;
			}
			SetLoadStepDefaults(rail, rf);
			foreach (var parameter in rf.GetParameter<double>("VOUT_ACCURACY"))
			{
				parameter.ModelClass.FromFields(new ConverterParameterData<double>(parameter, new ConverterBehaviorConstructor()));
			}
		}

		public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
		{
			if (rail.Root.UndoRedoInProgress || rail.Root.UnserialisationInProgress)
			{
				return;
			}
			SetLoadStepDefaults(rail, rf);
			foreach (var parameter in rf.GetParameter<double>("VOUT_ACCURACY"))
			{
				parameter.ModelClass.FromFields(new ConverterParameterData<double>(parameter, new ConverterBehaviorConstructor()));
			}
		}

		/// <summary>
		/// With no phases nothing is set. Example: a base current of 40 gives LOAD_STEP_LOW 10 and
		/// LOAD_STEP_HIGH 30.
		/// </summary>
		public static void SetLoadStepDefaults(IRail rail, IRailFunction rf)
		{
			if (!rail.Phases.Any())
			{
				return;
			}
			var iStep = rf.GetLoadStepBaseCurrent();
			// Set loadStepHigh default to 75% of IOUT (and LoadStepLow to 25% of IOUT) according to EAPE-343
			foreach (var loadStepLowParameter in rf.GetParameter<double>("LOAD_STEP_LOW"))
			{
				loadStepLowParameter.SetDefaultValue(iStep * 25 / 100);
			}

			foreach (var loadStepHighParameter in rf.GetParameter<double>("LOAD_STEP_HIGH"))
			{
				loadStepHighParameter.SetDefaultValue(iStep * 75 / 100);
			}
		}

		/// <summary>
		/// Reacts to any property change on the typical and tolerance parameters, but only while
		/// the user has not configured the parameter. When FIX_TOLERANCE is true, the parameter's
		/// value is pushed back into its fields.
		/// </summary>
		private static void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			if (!(sender is IParameter<double> parameter && !parameter.UserConfigured))
			{
				return;
			}
			// Takes .Value directly, so the sender is expected to sit inside a rail function.
			var rf = ((IModelElement) parameter).GetAncestor<IRailFunction>().Value;
			foreach (var fixTolParameter in rf.GetParameter<bool>("FIX_TOLERANCE"))
			{
				if (fixTolParameter.Value)
				{
					rf.ForceToFields<double>(parameter.ModelClassName);
				}
			}
		}

		/// <summary>
		/// Only MValue changes count. A new cell device count recomputes the load-step defaults and
		/// re-derives VOUT_ACCURACY, as a phase change does.
		/// </summary>
		private static void OnNumCellDevicesChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			if (!(sender is IParameter<int> cellDevicesParameter && "MValue".Equals(args.PropertyName)))
			{
				return;
			}
			foreach (var rail in ((IModelElement) cellDevicesParameter).GetAncestor<IRail>())
			{
				foreach (var rf in ((IModelElement)cellDevicesParameter).GetAncestor<IRailFunction>())
				{
					LoopCompensatorInitializer.SetLoadStepDefaults(rail, rf);
					foreach (var parameter in rf.GetParameter<double>("VOUT_ACCURACY"))
					{
						parameter.ModelClass.FromFields(new ConverterParameterData<double>(parameter, new ConverterBehaviorConstructor()));
					}
				}
			}
		}

		/// <summary>
		/// Sets the MAX_BANDWIDTH_REQ default to a third of the switching frequency, e.g. 600 gives
		/// 200. Nothing is set when the frequency has no MValue.
		/// </summary>
		private static void OnSwitchingFrequencyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			if (!(sender is IParameter<double> switchingFrequencyParameter && "MValue".Equals(args.PropertyName)))
			{
				return;
			}
			// only update the MaxBandwidthRequired defaults if relevant (has compensator and has mbwr)
			foreach (var rf in ((IModelElement) switchingFrequencyParameter).GetAncestor<IRailFunction>().Where(rf => rf.SupportsParameter("R_LO") || rf.SupportsParameter("ACLL")))
			{
				// even though MaxBandwidthRequired is a phase parameter, it has rail scope and is the same for all phases (1 per rail)
				foreach (var maxBandwidthRequired in rf.GetParameter<double>("MAX_BANDWIDTH_REQ"))
				{
					foreach (var switchingFrequencyMValue in switchingFrequencyParameter.MValue)
					{
						maxBandwidthRequired.SetDefaultValue(switchingFrequencyMValue / 3);
					}
				}
			}
		}

		/// <summary>
		/// Only MValue changes count; a new VOUT recomputes the load-step defaults of the enclosing
		/// rail function.
		/// </summary>
		private void OnVoutParameterPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (!(sender is IParameter<double> parameter && "MValue".Equals(e.PropertyName)))
			{
				return;
			}
			foreach (var rf in ((IModelElement)parameter).GetAncestor<IRailFunction>())
			{
				foreach (var rail in ((IModelElement) rf).GetAncestor<IRail>())
				{
					LoopCompensatorInitializer.SetLoadStepDefaults(rail, rf);
				}
			}
		}

		/// <summary>
		/// Pass i = 0 pairs CAPACITANCE_COUNT_1 and _2 near the load, and i = 1 pairs _3 and _4
		/// near the module. Both members of a pair get the error when both counts are below 1. If
		/// either one has no MValue, that pair is not checked.
		/// </summary>
		public void Validate(IRailFunction rf)
		{
			foreach (var i in Enumerable.Range(0, 2))
			{
				foreach (var parameter in rf.GetParameter<double>($"CAPACITANCE_COUNT_{i * 2 + 1}"))
				{
					foreach (var otherParameter in rf.GetParameter<double>($"CAPACITANCE_COUNT_{i * 2 + 2}"))
					{
						foreach (var capacitorStateSink in parameter.MValue)
						{
							foreach (var capacitorStateSource in otherParameter.MValue)
							{
								if (capacitorStateSink < 1 && capacitorStateSource < 1)
								{
									var pos = i > 0 ? "module" : "load";
									ValidationError.Set(parameter,
										"At least one capacitor required near " + pos);
									ValidationError.Set(otherParameter,
										"At least one capacitor required near " + pos);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// These are the typical and tolerance parameters whose changes OnPropertyChanged watches;
		/// Added and Removed both walk this list.
		/// </summary>
		private readonly string[] _typTolParameterNames = {
			"CAPACITANCE_TYP_1", "CAPACITANCE_TYP_2", "CAPACITANCE_TYP_3", "CAPACITANCE_TYP_4",
			"ESR_TYP_1", "ESR_TYP_2", "ESR_TYP_3", "ESR_TYP_4",
			"ACR_TYP", "INDUCTANCE_TYP",
			"CAPACITANCE_TOL_1", "CAPACITANCE_TOL_2", "CAPACITANCE_TOL_3", "CAPACITANCE_TOL_4",
			"ESR_TOL_1", "ESR_TOL_2", "ESR_TOL_3", "ESR_TOL_4",
			"ACR_TOL", "INDUCTANCE_TOL"
		};
	}
}
