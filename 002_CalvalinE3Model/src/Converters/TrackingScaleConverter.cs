/*
 * Maps a tracking scale percentage onto a two-state bit field of 50% or 100% of VTRK and keeps the
 * double value consistent with it. After each conversion it recomputes parallel rise and fall
 * times.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Converters
{
	internal class TrackingScaleConverter : IParameterBidirectionalConverter
	{
		public void ToFields( IConverterParameterData parameter )
		{
			// First throws if the parameter has no bit fields.
			var bitField = parameter.GetBitFields().First();
			var scaleValue = parameter.Cast<double>();
			// Any value up to 50 selects 50%; for example, 30 encodes as 50% and 75 as 100%.
			bitField.SetEnumValue( scaleValue.Value <= 50 ?
				"50_PERCENT_OF_VTRK" : "100_PERCENT_OF_VTRK" );

			RiseFallTrackingConverter.SetParallelRiseFallTime( parameter );
		}

		public void FromFields( IConverterParameterData parameter )
		{
			var bitField = parameter.GetBitFields().First();
			var scaleValue = parameter.Cast<double>();
			var isFiftyPercent = bitField.GetEnumValue().Any( "50_PERCENT_OF_VTRK".Equals );

			// The value is snapped to match the field: 75 with a 50% field becomes 50, and 40 with
			// a 100% field becomes 100.
			if (isFiftyPercent && scaleValue.Value > 50)
			{
				scaleValue.Value = 50;
			}
			else if ( !isFiftyPercent && scaleValue.Value <= 50 )
			{
				scaleValue.Value = 100;
			}

			RiseFallTrackingConverter.SetParallelRiseFallTime( parameter );
		}
	}
}
