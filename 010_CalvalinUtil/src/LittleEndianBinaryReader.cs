/*
 * Reads values from a byte array one bit at a time, least significant bit first, and builds
 * multi-byte values from little-endian byte lists through Conv. Every typed read goes through Bit,
 * which advances a byte position and a bit position within that byte. Addresses that are reported,
 * aligned to or jumped to are absolute, offset by the start address given at construction. Reading
 * past the last byte throws InvalidOperationException.
 */
namespace Calvalin.Util {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;

  public class LittleEndianBinaryReader : IBinaryReader {
    private readonly byte[] _data;
    private readonly uint _startAddress;
    private uint _bytePos;
    private uint _bitPos;

    public LittleEndianBinaryReader(uint startAddress, byte[] data) {
      _startAddress = startAddress;
      _bitPos = _bytePos = 0;
      _data = data;
    }

    private byte CurrentByte {
      get { return _data[_bytePos]; }
    }

    private uint CurrentByteAddress {
      get { return _startAddress + _bytePos; }
    }

    private uint CurrentBitAddress {
      get { return CurrentByteAddress * 8 + _bitPos; }
    }

    public bool Bit() {
      if (_bytePos >= _data.Length) {
        throw new InvalidOperationException("LittleEndianBinaryReader tried to read outside its limits");
      }
      // The finally block advances the position after the bit is taken, moving on to the next byte
      // after bit 7.
      try {
        return (CurrentByte & (1 << Convert.ToInt32(_bitPos))) != 0;
      } finally {
        if (++_bitPos == 8) {
          _bitPos = 0;
          _bytePos++;
        }
      }
    }

    public byte Byte() {
      // Each of the eight indexes consumes one bit even when that bit is clear, because Aggregate
      // enumerates the whole range. A set bit at index i contributes 1 << i, so bits read as
      // 1,0,1,0,0,0,0,0 give 0x05.
      return Enumerable.Range(0, 8)
        .Where(i => Bit())
        .Aggregate((byte)0, (current, i) => (byte)(current | Convert.ToByte(1 << i)));
    }

    public sbyte SByte() {
      var b = Byte();
      // Two's complement decode: 0xFF becomes 0x7F - 0x80 = -1, and 0x80 becomes -128.
      return (b & 0x80) != 0
        ? (Convert.ToSByte((b & 0x7f) - 0x80))
        : Convert.ToSByte(b);
    }

    public List<byte> Bytes(int count) {
      return Enumerable.Range(0, count).Select(_ => Byte()).ToList();
    }

    public short Int16() {
      return Conv.UnserialiseLittleEndianInt16(Bytes(2));
    }

    public UInt16 UInt16() {
      return Conv.UnserialiseLittleEndianUInt16(Bytes(2));
    }

    public Int32 Int32() {
      return Conv.UnserialiseLittleEndianInt32(Bytes(4));
    }

    public UInt32 UInt32() {
      return Conv.UnserialiseLittleEndianUInt32(Bytes(4));
    }

    public Int64 Int64() {
      return Conv.UnserialiseLittleEndianInt64(Bytes(8));
    }

    public UInt64 UInt64() {
      return Conv.UnserialiseLittleEndianUInt64(Bytes(8));
    }

    public String Ascii(UInt32 len) {
      return Encoding.ASCII.GetString(Bytes(Convert.ToInt32(len)).ToArray());
    }

    public double Double() {
      return BitConverter.Int64BitsToDouble(Int64());
    }

    public void Align(uint numBits) {
      while (!IsAligned(numBits)) {
        Bit();
      }
    }

    public bool IsAligned(uint numBits) {
      // Alignment is tested on the absolute bit address, so a reader with start address 3 is not
      // 32-bit aligned at position 0 (bit address 24).
      return CurrentBitAddress % numBits == 0;
    }

    public void Pad(uint numBits) {
      foreach (var _ in Enumerable.Range(0, Convert.ToInt32(numBits))) {
        Bit();
      }
    }

    public void PadTo(uint address) {
      // Jumps straight to the absolute address by rebasing it against the start address and drops
      // any partial byte. Nothing in between is read.
      _bitPos = 0;
      _bytePos = address - _startAddress;
    }

    public uint GetAddress() {
      return CurrentByteAddress;
    }

    public bool IsEOF() {
      return _bytePos >= _data.Length;
    }
  }
}
