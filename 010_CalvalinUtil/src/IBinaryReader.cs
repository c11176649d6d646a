using JetBrains.Annotations;
using System;

namespace Calvalin.Util
{
	/// <summary>
	/// Interface for reading from binary data. See BinaryReader for a simple concrete
	/// implementation of this. This interface adds explicit alignment semantics. For
	/// example, a double needs to be aligned to bit 64.
	/// </summary>
	public interface IBinaryReader
	{
		/// <summary>
		/// Parse a bit. 
		/// </summary>
		/// <returns>false for bit 0, true for bit 1</returns>
		bool Bit();

		byte Byte();

		sbyte SByte();

		short Int16();

		ushort UInt16();

		int Int32();

		uint UInt32();

		long Int64();

		ulong UInt64();

		string Ascii(uint len);

		double Double();

		/// <summary>
		/// Advances the read address to the next multiple of numBits.
		/// </summary>
		void Align(uint numBits);

		void Pad(uint numBits);

		void PadTo(uint address);

		uint GetAddress();

		bool IsEOF();
	}

	/// <summary>
	/// Factory interface.
	/// </summary>
	public interface IBinaryReaderFactory
	{
		/// <summary>
		/// startAddress is the address of the first byte in data.
		/// </summary>
		IBinaryReader MakeReader(uint startAddress, byte[] data);
	}
}
