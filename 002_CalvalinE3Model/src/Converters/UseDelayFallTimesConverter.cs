/*
 * Maps a boolean parameter to enum bit fields: true writes SOFT_OFF and false writes IMMEDIATE_OFF
 * to every bit field.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
	internal class UseDelayFallTimesConverter :
		IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter
	{
		public void ToFields(IConverterParameterData parameter)
		{
			// Direct conversion to fields. Only works for boolean true/false <-> SOFT_OFF/IMMEDIATE_OFF
			var bdParameter = parameter.Cast<bool>();
			foreach (var bf in bdParameter.GetBitFields())
			{
				bf.SetEnumValue(bdParameter.Value ? "SOFT_OFF" : "IMMEDIATE_OFF");
			}
		}

		public void FromFields(IConverterParameterData parameter)
		{
			var bdParameter = parameter.Cast<bool>();
			var bf = parameter.GetBitFields().MaybeFirst();
			// Only the first bit field is read. The result is true only for SOFT_OFF. With no bit
			// field or enum value, an empty Maybe is assigned.
			bdParameter.UserConfiguredValue = bf.Bind(bif => bif.GetEnumValue()).Map("SOFT_OFF".Equals);
		}
	}
}
