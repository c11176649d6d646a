using JetBrains.Annotations;

namespace Calvalin.Util
{
	/// <summary>
	/// Interface for parsing and rendering binary data. See BinaryPickler for a
	/// concrete implementation.
	/// </summary>
	public interface IBinaryPickler
	{
		/// <summary>
		/// The base name of the field. This is used when logging parse errors.
		/// </summary>
		string FieldName { get; }

		/// <summary>
		/// Provides a workaround for the fact that binary readers may want to
		/// have addresses aligned in a certain way. For example, the IBinaryReader
		/// only returns byte addresses, while bit addresses may also be specified.
		/// For a bool field, this method allows the field to specify the final bit
		/// address that is to be parsed, since many fields are bits and hence
		/// some points in the input data are unreachable.
		/// </summary>
		/// <param name="bitAddress">the specified bit address</param>
		uint CalculateBitAddress(uint bitAddress);

		/// <summary>
		/// Parse a field from a binary reader.
		/// </summary>
		/// <param name="reader">binary reader</param>
		/// <returns>parsed value</returns>
		object Parse(IBinaryReader reader);

		/// <summary>
		/// Write a value to a binary writer
		/// </summary>
		/// <param name="writer">binary writer</param>
		/// <param name="value">value</param>
		void Render(IBinaryWriter writer, object value);
	}
}
