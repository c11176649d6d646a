/*
 * Declares the step that writes a parameter's data out to fields.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Converters.Interface
{
	public interface IParameterToFieldsConverter
	{
		void ToFields(IConverterParameterData parameter);
	}
}
