/*
 * Behaves like the other tracking delay converters for conversion and validation. When a slave's
 * Ton delay is set, it ignores the master's delay and pins the value to the model minimum.
 */
using System.Linq;

using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Converters
{
	internal class TonDelayZLS4009TrackingConverter : IParameterBidirectionalConverter, IParameterValidator, ISlaveTonDelaySetter
	{

		public void ToFields( IConverterParameterData parameter )
		{
			DefaultConverter.Instance.ToFields( parameter );

			IsSlaveConverter.SetSlaveDelays( parameter );
		}

		public void FromFields( IConverterParameterData parameter )
		{
			DefaultConverter.Instance.FromFields( parameter );

			IsSlaveConverter.SetSlaveDelays( parameter );
		}

		public void Validate ( IParameter p )
		{
			DefaultConverter.Instance.Validate( p );
		}

		public void SetTonDelay ( IConverterParameterData p, IConverterRailFunctionData mrf, IConverterRailFunctionData rf, double masterTonDelay )
		{
			// The master and rail data are not used; with no model minimum the delay becomes 0.
			p.Cast<double>().Value = p.ModelClass.GetMinValue<double>().FromMaybe( 0 );
		}
	}
}
