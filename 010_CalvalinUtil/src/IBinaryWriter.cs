using System.Collections.Generic;

namespace Calvalin.Util
{
	/// <summary>
	/// Interface for writers that serialize binary data.
	/// </summary>
	public interface IBinaryWriter
	{
		/// <summary>
		/// Write 1 bit of data
		/// </summary>
		/// <param name="bit">the bit. 0 = false, 1 = true</param>
		void Bit(int bit);
		/// <summary>
		/// Same as the int overload; false writes 0 and true writes 1.
		/// </summary>
		void Bit(bool bit);

		/// <summary>
		/// Write 8 bits
		/// </summary>
		/// <param name="b">the bits</param>
		void Byte(byte b);

		/// <summary>
		/// Write 8 bits (two's complement signed)
		/// </summary>
		/// <param name="x">the bits</param>
		void SByte(sbyte x);

		/// <summary>
		/// Write 16 bits (two's complement signed)
		/// </summary>
		/// <param name="x">the 16 bits</param>
		void Int16(short x);

		/// <summary>
		/// Write 16 bits (unsigned)
		/// </summary>
		/// <param name="x">the bits</param>
		void UInt16(ushort x);

		/// <summary>
		/// Write 32 bits (two's complement signed)
		/// </summary>
		/// <param name="x">the bits</param>
		void Int32(int x);

		/// <summary>
		/// Write 32 bits (unsigned)
		/// </summary>
		/// <param name="x">the bits</param>
		void UInt32(uint x);

		/// <summary>
		/// Write 64 bits (two's complement signed)
		/// </summary>
		/// <param name="x">the bits</param>
		void Int64(long x);

		/// <summary>
		/// Write 64 bits (unsigned)
		/// </summary>
		/// <param name="x">the bits</param>
		void UInt64(ulong x);

		/// <summary>
		/// Write a length-prefixed ASCII string
		/// </summary>
		/// <param name="x">the string</param>
		/// <param name="len">prefix length in bits</param>
		void Ascii(string x, uint len);

		/// <summary>
		/// Ensure the current bit address is aligned to a bit boundary
		/// </summary>
		/// <param name="numBits">bit boundary width</param>
		void Align(uint numBits);

		/// <summary>
		/// Increase the address by the number of given bits
		/// </summary>
		/// <param name="numBits">number of bits</param>
		void Pad(uint numBits);

		/// <summary>
		/// Pad (with zeros) to the given bit address
		/// </summary>
		/// <param name="address">bit address</param>
		void PadTo(uint address);

		/// <summary>
		/// Pad to the given bit address, using the given byte as pattern
		/// </summary>
		/// <param name="address">bit address</param>
		/// <param name="pattern">filler / padding bit</param>
		void PadTo(uint address, byte pattern);

		/// <summary>
		/// The current bit address.
		/// </summary>
		uint GetAddress();

		/// <summary>
		/// Moves the write position to the given bit address.
		/// </summary>
		void Jump(uint address);

		void ResetChecksum();

		/// <summary>
		/// Writes the checksum accumulated since the last ResetChecksum and returns it.
		/// </summary>
		uint WriteChecksum();

		/// <summary>
		/// The written data, split into configuration chunks.
		/// </summary>
		IEnumerable<ConfigurationChunk> GetChunks();
	}
}
