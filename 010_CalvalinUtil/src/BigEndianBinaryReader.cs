/*
 * Reads a byte array one bit at a time and builds bytes, big-endian integers, ASCII strings and
 * doubles on top of the single Bit call. Within each byte, bits are taken from least to most
 * significant. The position is a byte index plus a bit index, and addresses are reported as start
 * address plus byte index, so alignment follows the absolute address rather than the array offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Calvalin.Util {
    public class BigEndianBinaryReader : IBinaryReader {
        private readonly byte[] _data;
        private readonly uint _startAddress;
        /// <summary>
        /// _bytePos indexes _data and _bitPos (0 to 7) counts the bits already taken from that
        /// byte. The pair only moves forward, except through PadTo.
        /// </summary>
        private uint _bytePos;
        private uint _bitPos;

        public BigEndianBinaryReader(uint startAddress, byte[] data) {
            _startAddress = startAddress;
            _bitPos = _bytePos = 0;
            _data = data;
        }

        private byte CurrentByte { get { return _data[_bytePos]; } }

        private uint CurrentByteAddress { get { return _startAddress + _bytePos; } }

        private uint CurrentBitAddress { get { return CurrentByteAddress * 8 + _bitPos; } }

        public bool Bit() {
            if (_bytePos >= _data.Length) {
                throw new InvalidOperationException("BigEndianBinaryReader tried to read outside its limits");
            }
            // The finally block advances the position after the bit has been read, so after bit 7
            // the bit index rolls over to the next byte.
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
            // Bits arrive least significant first, so the i-th bit read sets bit i. When the
            // reader is byte-aligned, the stored byte comes back unchanged.
            return Enumerable.Range(0, 8).Where(i => Bit()).Aggregate((byte)0, (current, i) => (byte) (current | Convert.ToByte (1 << i)));
        }

        public SByte SByte() {
            var x = Byte();
            // Two's complement by hand: 0xFF becomes 0x7F - 0x80 = -1, and 0x80 becomes -128.
            return (x & 0x80) != 0 ? Convert.ToSByte((x & ~0x80) - 0x80) : Convert.ToSByte(x);
        }

        public List<byte> Bytes(int count) {
            return Enumerable.Range(0, count).Select(_ => Byte()).ToList();
        }

        public short Int16() {
            return Conv.UnserialiseBigEndianInt16(Bytes(2));
        }

        public UInt16 UInt16() {
            return Conv.UnserialiseBigEndianUInt16(Bytes(2));
        }

        public Int32 Int32() {
            return Conv.UnserialiseBigEndianInt32(Bytes(4));
        }

        public UInt32 UInt32() {
            return Conv.UnserialiseBigEndianUInt32(Bytes(4));
        }

        public Int64 Int64() {
            return Conv.UnserialiseBigEndianInt64(Bytes(8));
        }

        public UInt64 UInt64() {
            return Conv.UnserialiseBigEndianUInt64(Bytes(8));
        }

        public string Ascii(uint len) {
            return Encoding.ASCII.GetString(Bytes(Convert.ToInt32(len)).ToArray());
        }

        public double Double() {
            // Reinterprets the eight bytes, read as a big-endian integer, as an IEEE 754 double.
            return BitConverter.Int64BitsToDouble(Int64());
        }

        public void Align(uint numBits) {
            while (!IsAligned(numBits)) {
                Bit();
            }
        }

        public bool IsAligned(uint numBits) {
            // Uses the absolute bit address, so with start address 2 a 32-bit alignment is reached
            // at address 4, after two bytes have been read.
            return CurrentBitAddress % numBits == 0;
        }

        public void Pad(uint numBits) {
            foreach (var _ in Enumerable.Range(0, Convert.ToInt32(numBits))) {
                Bit();
            }
        }

        /// <summary>
        /// Repositions to an absolute address and discards any partly read byte.
        /// </summary>
        public void PadTo(uint address) {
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
