/*
 * Converts the Toff delay with the default converter, then recomputes the tracking slave delays;
 * validation is the default one.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
	internal class ToffDelayTrackingConverter : IParameterBidirectionalConverter, IParameterValidator
	{
		public void ToFields( IConverterParameterData parameter )
		{
			DefaultConverter.Instance.ToFields( parameter );

			// Runs after the default conversion, so slave delays are derived from the value just
			// written.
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
	}
}
