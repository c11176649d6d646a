using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
	/// <summary>
	/// A <see cref="IConverter"/> that converts bit field value to temperature <br />
	/// Note that it only works for single bit field parameters.
	/// </summary>
	internal class VmonWarningConverter :
		IParameterBidirectionalConverter, IParameterToFieldsConverter,
		IParameterFromFieldsConverter, IParameterValidator
	{
		public void ToFields(IConverterParameterData parameter)
		{
			var dParameter = parameter.Cast<double>();
			foreach (var bf in dParameter.GetBitFields())
			{
				// The sensor voltage is divided by the warning constant percent before encoding:
				// with 80, a 2.0 V target encodes as 2.5.
				bf.Value = bf.ModelClass.FromDoubleValue(VmonConverter.FromTemperature(bf.ModelClass, dParameter.Value) / GetCoefficient(dParameter));
			}
		}

		public void FromFields(IConverterParameterData parameter)
		{
			var dParameter = parameter.Cast<double>();
			var fields = dParameter.GetBitFields().First();

			// The decoded voltage is multiplied by the same percent before it becomes a
			// temperature, which reverses the division in ToFields.
			dParameter.Value = VmonConverter.ToTemperature(fields.ModelClass, Conversion.Linear(fields.Value) * GetCoefficient(dParameter));
		}

		public void Validate(IParameter p)
		{
			var parameter = p as IParameter<double>;
			if (parameter == null)
				return;

			double value = parameter.Value;
			IParameterClass pc = p.ModelClass;

			foreach (double min in pc.GetMinValue<double>())
			{
				if (value.CompareTo(min) < 0)
				{
					ValidationError.Set(p, $"Value {value} is out of range. Min value is {min}");
				}
			}

			foreach (double max in pc.GetMaxValue<double>())
			{
				if (value.CompareTo(max) > 0)
				{
					ValidationError.Set(p, $"Value {value} is out of range. Max value is {max}");
				}
			}
		}

		/// <summary>
		/// Names starting "VMON_OV" use the OV constant and all others the UV constant; without the
		/// constant the factor is 1.
		/// </summary>
		private static double GetCoefficient(IConverterParameterData parameter)
		{
			var coefficientName = parameter.ModelClass.Name.StartsWith("VMON_OV") ?
				"VMON_OV_WARNING_CONSTANT" : "VMON_UV_WARNING_CONSTANT";

			var constant = parameter.ModelClass.GetAssociatedConstant<int>(coefficientName);
			return constant.FromMaybe(100) / 100.0;
		}
	}
}
