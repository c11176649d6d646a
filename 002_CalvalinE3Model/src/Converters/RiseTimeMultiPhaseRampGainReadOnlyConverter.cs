/*
 * Fills the parameter's double value from its fields through the multi-phase ramp gain rise-time
 * helper; it offers no ToFields direction, so the value is read-only.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System.Diagnostics.Contracts;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
	public class RiseTimeMultiPhaseRampGainReadOnlyConverter : IParameterFromFieldsConverter
	{
		public void FromFields( IConverterParameterData parameter )
		{
			parameter.Cast<double>().Value = CalculatedTimeConverterHelpers.MultiPhaseRampGainToRiseTime( parameter );
		}
	}
}
