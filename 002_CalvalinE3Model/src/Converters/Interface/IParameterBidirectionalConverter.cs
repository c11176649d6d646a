namespace Calvalin.E3.Model.Converters.Interface
{
	/// <summary>
	/// A converter that writes a parameter into its fields and reads it back from them.
	/// </summary>
	public interface IParameterBidirectionalConverter : IParameterToFieldsConverter, IParameterFromFieldsConverter
	{
	}
}
