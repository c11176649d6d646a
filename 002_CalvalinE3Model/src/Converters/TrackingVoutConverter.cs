/*
 * Encodes the tracking output voltage into each bit field with the linear Vout format, using that
 * field's exponent, and decodes it from the first bit field. Either direction then recomputes
 * parallel rise and fall times.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
	internal class TrackingVoutConverter : IParameterBidirectionalConverter
	{
		public void ToFields( IConverterParameterData parameter )
		{
			var voutValue = parameter.Cast<double>();
			foreach ( var bitField in parameter.GetBitFields() )
			{
				bitField.Value = Conversion.VOutLinear( voutValue.Value, bitField.ModelClass.Coefficients.VoutLinearExponent );
			}

			RiseFallTrackingConverter.SetParallelRiseFallTime( parameter );
		}

		public void FromFields( IConverterParameterData parameter )
		{
			// If any bit field is unset, nothing is decoded and the parameter keeps its value, so
			// no rise/fall update happens either.
			if ( parameter.GetBitFields().Any( f => !f.HasValue ) )
			{
				return;
			}

			var bitField = parameter.GetBitFields().First();
			var voutValue = parameter.Cast<double>();

			// Only the first bit field is decoded; the others are assumed to hold the same
			// encoding written by ToFields.
			var value = Conversion.VOutLinear( bitField.Value, bitField.ModelClass.Coefficients.VoutLinearExponent );

			voutValue.Value = value;

			RiseFallTrackingConverter.SetParallelRiseFallTime( parameter );
		}
	}
}
