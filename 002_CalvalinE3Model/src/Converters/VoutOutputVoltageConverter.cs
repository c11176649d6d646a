/*
 * Adds nothing, so it behaves exactly like DefaultConverter.
 */
namespace Calvalin.E3.Model.Converters
{
	public class VoutOutputVoltageConverter : DefaultConverter
	{
	}
}
