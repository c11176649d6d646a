/*
 * Packs bits, least significant first, into bytes and splits the written bytes into address-tagged
 * ConfigurationChunk blocks of at most ChunkSize bytes. Jump closes the current run into chunks
 * and starts a new run at another address. GetChunks closes the last run and returns all chunks. A
 * second byte list collects everything written since the last ResetChecksum or WriteChecksum, so a
 * CRC32 can be appended over that region. Address and checksum operations require the writer to
 * sit on a byte boundary.
 */
namespace Calvalin.Util {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;

  public class LittleEndianBinaryWriter : IBinaryWriter {
    private static readonly CRC32 Checksum = new CRC32 {
      ReverseInput = false,
      ReverseOutputBeforeFinalXor = false,
      FinalXorValue = 0
    };
    public int ChunkSize = 64;
    private readonly List<ConfigurationChunk> _chunks = new List<ConfigurationChunk>();
    private readonly List<byte> _data = new List<byte>();
    private readonly List<byte> _checksumData = new List<byte>();
    private byte _partialByte;
    private uint _startAddress;
    private uint _bytePos;
    private uint _bitPos;

    public void Bit(int bit) {
      Bit(bit != 0);
    }

    public void Bit(bool bit) {
      if (bit) {
        // Bits fill _partialByte from bit 0 upward. On the eighth bit the byte is committed to
        // both the data and checksum lists, and the position moves to the next byte.
        _partialByte |= (byte)(1 << Convert.ToInt32(_bitPos));
      }
      if (++_bitPos == 8) {
        _data.Add(_partialByte);
        _checksumData.Add(_partialByte);
        _bytePos++;
        _partialByte = 0;
        _bitPos = 0;
      }
    }

    public void Byte(byte b) {
      foreach (var i in Enumerable.Range(0, 8)) {
        // Passes the masked int, so any nonzero mask sets the bit, emitting the byte least
        // significant bit first.
        Bit(b & (1 << i));
      }
    }

    public void Bytes(IEnumerable<byte> bytes) {
      foreach (var b in bytes) {
        Byte(b);
      }
    }

    public void SByte(sbyte x) {
      // A negative value maps to its two's complement byte: -1 becomes 0x100 - 1 = 0xFF.
      Byte(x < 0 ? Convert.ToByte(0x100 + x) : Convert.ToByte(x));
    }

    public void Int16(short x) {
      Bytes(Conv.SerialiseLittleEndian(x));
    }

    public void UInt16(ushort x) {
      Bytes(Conv.SerialiseLittleEndian(x));
    }

    public void Int32(int x) {
      Bytes(Conv.SerialiseLittleEndian(x));
    }

    public void UInt32(uint x) {
      Bytes(Conv.SerialiseLittleEndian(x));
    }

    public void Int64(long x) {
      Bytes(Conv.SerialiseLittleEndian(x));
    }

    public void UInt64(ulong x) {
      Bytes(Conv.SerialiseLittleEndian(x));
    }

    public void Ascii(string x, uint len) {
      if (x.Length > len) {
        throw new InvalidOperationException(string.Format("String {0} does not fit Ascii field with length {1}", Conv.Pretty(x), len));
      }
      // Output always occupies exactly len bytes because the string is copied into a zeroed
      // buffer, so "AB" with len 4 writes 41 42 00 00.
      var bytes = Enumerable.Repeat<byte>(0, Convert.ToInt32(len)).ToArray();
      Encoding.ASCII.GetBytes(x, 0, x.Length, bytes, 0);
      Bytes(bytes);
    }

    public void Align(uint numBits) {
      while (!IsAligned(numBits)) {
        Bit(0);
      }
    }

    private bool IsAligned(uint numBits) {
      return (_bytePos * 8 + _bitPos) % numBits == 0;
    }

    public void Pad(uint numBits) {
      foreach (var _ in Enumerable.Range(0, Convert.ToInt32(numBits))) {
        // add padding bits
        Bit(false);
      }
    }

    public void PadTo(uint address) {
      PadTo(address, 0);
    }

    public void PadTo(uint address, byte pattern) {
      // A partial byte counts as the next byte, so at byte 10 bit 3 the target must be at least
      // 11. The position is then zero-padded to the byte boundary and filled with pattern bytes
      // until it equals the target.
      if (_bytePos + (_bitPos != 0 ? 1 : 0) > address) {
        throw new ArgumentOutOfRangeException("address", "Given address is higher than current address");
      }
      Align(8);
      while (_bytePos != address) {
        Byte(pattern);
      }
    }

    public uint GetAddress() {
      if (_bitPos != 0) {
        throw new InvalidOperationException("Not aligned to byte");
      }
      return _bytePos;
    }

    public void Jump(uint address) {
      if (address < 0) {
        throw new ArgumentOutOfRangeException("address", "Address can't be negative");
      }
      if (_bitPos != 0) {
        throw new InvalidOperationException("Not aligned to byte");
      }
      // Data written so far is cut into chunks at its old start address before the position moves.
      // _bytePos then carries on as an absolute address.
      MakeChunks();
      _startAddress = address;
      _bytePos = address;
    }

    public void ResetChecksum() {
      if (_bitPos != 0) {
        throw new InvalidOperationException("Not aligned to byte");
      }
      _checksumData.Clear();
    }

    public uint WriteChecksum() {
      if (_bitPos != 0) {
        throw new InvalidOperationException("Not aligned to byte");
      }
      var input = new List<byte>();
      // Each group of four bytes is reversed before hashing, so every little-endian word reaches
      // the CRC most significant byte first.
      foreach (var bytes in _checksumData.Chunk(4)) {
        input.AddRange(bytes.Reverse());
      }
      var checksum = Checksum.ComputeChecksum(input);
      Console.WriteLine("Checksum = 0x{0:x}", checksum);
      // The checksum is written through UInt32, which also adds its bytes to _checksumData.
      // Clearing afterwards keeps those bytes out of the next checksum.
      UInt32(checksum);
      _checksumData.Clear();
      return checksum;
    }

    private IEnumerable<byte> GetData() {
      foreach (var b in _data) {
        yield return b;
      }
      if (_bitPos != 0) {
        yield return _partialByte;
      }
    }

    private void MakeChunks() {
      if (_bitPos != 0) {
        throw new InvalidOperationException("Not aligned to byte");
      }
      if (_data.IsEmpty()) {
        return;
      }
      var baseAddress = _startAddress;
      // Chunk base addresses advance by each chunk's length. With ChunkSize 64 and 150 bytes
      // written from 0x100, chunks start at 0x100, 0x140 and 0x180, the last holding 22 bytes.
      // Afterwards _startAddress points just past the data, so a later flush continues
      // contiguously.
      foreach (var x in GetData().Chunk(ChunkSize)) {
        var bytes = x.ToArray();
        _chunks.Add(new ConfigurationChunk(baseAddress, bytes));
        baseAddress += Convert.ToUInt32(bytes.Length);
      }
      _data.Clear();
      _startAddress = baseAddress;
    }

    public IEnumerable<ConfigurationChunk> GetChunks() {
      // Flushes pending data first, so a pending partial byte makes this throw. Chunks accumulate
      // across calls.
      MakeChunks();
      return _chunks;
    }
  }
}
