/*
 * Both conversion directions have empty bodies, so converting leaves the parameter and its fields
 * unchanged.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Converters
{
	internal class VoutParameterConverter : IParameterBidirectionalConverter, IParameterToFieldsConverter, IParameterFromFieldsConverter
	{
		public void ToFields(IConverterParameterData parameter)
		{
		}

		public void FromFields(IConverterParameterData parameter)
		{
		}
	}
}
