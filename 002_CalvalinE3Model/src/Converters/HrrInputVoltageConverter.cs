/*
 * Copies a VIN parameter's value to and from its VIN field and checks it against bounds. When
 * HYBRID_REGULATED_RATIO_ENABLED is true or missing, validation uses DefaultConverter's plain
 * min/max check. Otherwise a minimum input voltage is computed by HybridRegulationRatioModel from
 * the VOUT, per-phase IOUT, TURN_RATIO, R_LOSS and RECOMMENDED_DUTY_CYCLE fields, and the larger
 * of that and the class minimum is enforced.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
	// not container dependent, used on VIN in rail functions
	// act as dynamic field so the display value contains the correct value
	internal class HrrInputVoltageConverter : IParameterBidirectionalConverter, IParameterValidator
	{
		/// <summary>
		/// Only the first VIN field is read before returning; with no VIN field, or for any other
		/// parameter class, the value is left unchanged.
		/// </summary>
		public void FromFields(Model.Interfaces.IConverterParameterData p)
		{
			if (p.ModelClass.Name != "VIN")
				return;

			foreach (var vinField in p.GetField<double>("VIN"))
			{
				p.Cast<double>().Value = vinField.Value;
				return;
			}
		}

		public void ToFields(Model.Interfaces.IConverterParameterData p)
		{
			if (p.ModelClass.Name != "VIN")
				return;

			foreach (var vinField in p.GetField<double>("VIN"))
			{
				vinField.Value = p.Cast<double>().Value;
				return;
			}
		}

		/// <summary>
		/// Only the field named VIN is reported as both read and written, which matches the single
		/// field FromFields and ToFields touch.
		/// </summary>
		public Direction GetFieldDirection(string name)
		{
			if (name != "VIN")
				return Direction.None;
			return Direction.Both;
		}

		public void Validate(Model.Interfaces.IParameter p)
		{
			// Parameters without a value or not of the VIN class are never validated here.
			if (!p.HasValue || p.ModelClass.Name != "VIN")
			{
				return;
			}

			if (!(p is Model.Interfaces.IParameter<double> vinParameter))
			{
				return;
			}

			var hrrEnabled = p.GetFieldValue<bool>("HYBRID_REGULATED_RATIO_ENABLED");
			// A missing enable field counts as enabled, so the plain min/max check applies.
			if (hrrEnabled.FromMaybe(true))
			{
				DefaultConverter.CheckMinMax(vinParameter);
				return;
			}

			// IOUT is split across the rail's phases, e.g. IOUT 60 on 3 phases gives 20 per phase;
			// with no rail ancestor one phase is assumed.
			var numPhases = ((Model.Interfaces.IModelElement) p).GetAncestor<Model.Interfaces.IRail>().Map(r => r.Phases.Count).FromMaybe(1);
			// The chain yields a minimum only when all five fields have values; if any one is
			// missing, the result is empty.
			var minValueWithHrrDisabled = p.GetFieldValue<double>("VOUT")
				.Bind(vout => p.GetFieldValue<double>("IOUT")
				.Bind(iout => p.GetFieldValue<double>("TURN_RATIO")
				.Bind(turnRatio => p.GetFieldValue<double>("R_LOSS")
				.Bind(rLoss => p.GetFieldValue<double>("RECOMMENDED_DUTY_CYCLE")
				.Map(maxDuty =>
				{
					var hrrModel = new HybridRegulationRatioModel();
					var vars = new InputVoltageVars(
						vout,
						iout/numPhases,
						maxDuty,
						turnRatio,
						rLoss);
					return hrrModel.CalcInputVoltage(vars);
				})))));

			var vinValue = Math.Round(vinParameter.Value, 2);
			// An empty computed minimum becomes double.MinValue, so only the class minimum
			// applies. Both values are rounded to 2 decimals, so a VIN of 9.996 rounds to 10.00
			// and passes a minimum of 10.0.
			var minValue = Math.Round(minValueWithHrrDisabled.FromMaybe(double.MinValue), 2);
			var defaultMinValue = vinParameter.ModelClass.GetMinValue<double>().FromMaybe(double.MinValue);
			// The message names whichever bound is larger, e.g. a computed 11.5 against a class
			// minimum of 4.5 gives the Hybrid Regulated Ratio message.
			if (vinValue < Math.Max(minValue, defaultMinValue))
			{
				ValidationError.Set(p, minValue > defaultMinValue
					? $"Min recommended value is {minValue} when Hybrid Regulated Ratio is disabled."
					: $"Value {vinValue} is out of range. Min value is {defaultMinValue}");
			}

			// The loop runs only when the class defines a maximum.
			foreach (var maxValue in vinParameter.ModelClass.GetMaxValue<double>())
			{
				if (vinValue > maxValue)
				{
					ValidationError.Set(p, $"Value {vinValue} is out of range. Max value is {maxValue}");
				}
			}
		}
	}
}
