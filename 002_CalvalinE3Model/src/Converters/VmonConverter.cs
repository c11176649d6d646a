/*
 * Converts a double parameter to and from its bit fields through a linear gain and offset taken
 * from each bit field class's coefficients. ToFields applies the inverse mapping to every bit
 * field, while FromFields reads only the first one. Validate records an error for any configured
 * minimum or maximum that the value breaks.
 */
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
	internal class VmonConverter :
		IParameterBidirectionalConverter, IParameterToFieldsConverter,
		IParameterFromFieldsConverter, IParameterValidator
	{
		public void ToFields(IConverterParameterData parameter)
		{
			var dParameter = parameter.Cast<double>();
			foreach (var bf in dParameter.GetBitFields())
			{
				// For example, with gain 2 and offset 10, a value of 30 gives (30 − 10) / 2 = 10
				// before FromDoubleValue turns it into the field value.
				bf.Value = bf.ModelClass.FromDoubleValue(FromTemperature(bf.ModelClass, dParameter.Value));
			}
		}

		public void FromFields(IConverterParameterData parameter)
		{
			var dParameter = parameter.Cast<double>();
			// First() throws if the parameter has no bit fields.
			var fields = dParameter.GetBitFields().First();

			dParameter.Value = ToTemperature(fields.ModelClass, Conversion.Linear(fields.Value));
		}

		public void Validate(IParameter p)
		{
			var parameter = p as IParameter<double>;
			if (parameter == null)
				return;

			double value = parameter.Value;
			IParameterClass pc = p.ModelClass;

			// Each bound is checked separately, so a value can get one error for each bound it
			// breaks.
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

		public static double ToTemperature(IBitFieldClassBase bfc, double v)
		{
			var coefficients = bfc.Coefficients;
			// T(sensor) = [V(sensor) * gain(sensor)] + offset(sensor)
			return coefficients.VmonGain * v + coefficients.VmonOffset;
		}

		/// <summary>
		/// This is the inverse of ToTemperature, so a VmonGain of 0 yields infinity or NaN.
		/// </summary>
		public static double FromTemperature(IBitFieldClassBase bfc, double t)
		{
			var coefficients = bfc.Coefficients;
			return (t - coefficients.VmonOffset) / coefficients.VmonGain;
		}
	}
}
