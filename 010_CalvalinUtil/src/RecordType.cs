namespace Calvalin.Util
{
	/// <summary>
	/// Record types of a hex file.
	/// </summary>
	internal enum RecordType
	{
		/// <summary>
		/// Numeric values are the record type codes of a hex file.
		/// </summary>
		Data = 0,
		EndOfFile = 1,
		ExtendedSegmentAddress = 2,
		StartSegmentAddress = 3,
		ExtendedLinearAddress = 4,
		StartLinearAddress = 5,
	}
}
