/*
 * Builds a byte image bit by bit, filling each byte from its least significant bit, while
 * multi-byte integers are written big-endian through Conv. Each completed byte goes both to a
 * buffer tied to the current start address and to a separate checksum buffer. Jump and GetChunks
 * flush that buffer into ConfigurationChunks of at most ChunkSize bytes, so the image can cover
 * separate address regions. ResetChecksum and WriteChecksum bracket a region whose CRC32 is
 * written into the stream right after it. Several operations require byte alignment and throw
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Calvalin.Util {
    public class BigEndianBinaryWriter : IBinaryWriter {
        /// <summary>
        /// Maximum size of each chunk produced when buffered bytes are flushed.
        /// </summary>
        public int ChunkSize = 64;

        private byte _partialByte;
        private uint _startAddress;
        private uint _bytePos;
        private uint _bitPos;

        /// <summary>
        /// _chunks holds the flushed output. _data buffers complete bytes written since the last
        /// flush, starting at _startAddress. _checksumData collects the same bytes until the
        /// checksum is reset or written.
        /// </summary>
        private readonly List<ConfigurationChunk> _chunks = new List<ConfigurationChunk>();
        private readonly List<byte> _data = new List<byte>();
        private readonly List<byte> _checksumData = new List<byte>();

        /// <summary>
        /// CRC32 configured with no input reflection, no output reflection before the final XOR,
        /// and a zero final XOR.
        /// </summary>
        private static readonly CRC32 Checksum = new CRC32 {
            ReverseInput = false,
            ReverseOutputBeforeFinalXor = false,
            FinalXorValue = 0
        };

        public void Bit(int bit) {
            Bit(bit != 0);
        }

        public void Bit(bool bit) {
            if (bit) {
                // Bits fill the pending byte from least significant upward. After the eighth bit,
                // the byte is committed to both the data buffer and the checksum buffer.
                _partialByte |= (byte)(1 << Convert.ToInt32(_bitPos));
            }

            _bitPos++;
            if (_bitPos == 8) {
                _data.Add(_partialByte);
                _checksumData.Add(_partialByte);
                _bytePos++;
                _partialByte = 0;
                _bitPos = 0;
            }
        }

        public void Byte(byte b) {
            foreach (var i in Enumerable.Range(0, 8)) Bit((b & (1 << i)));
        }

        public void Bytes(IEnumerable<byte> bytes) {
            foreach (var x in bytes) Byte(x);
        }

        public void SByte(sbyte x) {
            // Two's complement by hand: -1 becomes 0x100 - 1 = 0xFF.
            Byte(x < 0 ? Convert.ToByte(0x100 + x) : Convert.ToByte(x));
        }

        public void Int16(short x) {
            Bytes(Conv.SerialiseBigEndian(x));
        }

        public void UInt16(UInt16 x) {
            Bytes(Conv.SerialiseBigEndian(x));
        }

        public void Int32(Int32 x) {
            Bytes(Conv.SerialiseBigEndian(x));
        }

        public void UInt32(UInt32 x) {
            Bytes(Conv.SerialiseBigEndian(x));
        }

        public void Int64(Int64 x) {
            Bytes(Conv.SerialiseBigEndian(x));
        }

        public void UInt64(UInt64 x) {
            Bytes(Conv.SerialiseBigEndian(x));
        }

        public void Ascii(string x, uint len) {
            if (x.Length > len) {
                throw new InvalidOperationException(string.Format("String {0} does not fit Ascii field with length {1}", Conv.Pretty(x), len));
            }

            // The field is zero-filled to len bytes, so "AB" in a 4-byte field is written as 41 42
            // 00 00.
            var data = Enumerable.Repeat((byte)0, Convert.ToInt32(len)).ToArray();
            Encoding.ASCII.GetBytes(x, 0, x.Length, data, 0);
            Bytes(data);
        }

        public void Align(uint numBits) {
            while (!IsAligned(numBits)) {
                Bit(0);
            }
        }

        private bool IsAligned(uint numBits) {
            // After a Jump, _bytePos holds an absolute address, so alignment is measured against
            // the target address rather than the buffer start.
            return (_bytePos * 8 + _bitPos) % numBits == 0;
        }

        public void Pad(uint numBits) {
            foreach (var _ in Enumerable.Range(0, Convert.ToInt32(numBits)))
                Bit(0);
        }

        public void PadTo(uint address) {
            PadTo(address, 0x0);
        }

        public void PadTo(uint address, byte pattern) {
            // A partly written byte counts as occupying its address. At byte 5, bit 3 the current
            // address is treated as 6, so PadTo(5) throws.
            if (_bytePos + (_bitPos > 0 ? 1 : 0) > address) {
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

            // Buffered bytes are flushed into chunks at their old address before the position
            // moves, so data on each side of the jump keeps its own start address.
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

            var reversedInput = new List<byte>();
            // Bytes are fed to the CRC with each group of four reversed in order.
            foreach (var i in _checksumData.Chunk(4)) {
                reversedInput.AddRange(i.Reverse());
            }

            var checksum = Checksum.ComputeChecksum(reversedInput);
            Console.WriteLine("Checksum = 0x{0:x}", checksum);
            UInt32(checksum);
            // Clearing after the write keeps the checksum's own four bytes out of the next
            // checksum.
            _checksumData.Clear();
            return checksum;
        }

        private IEnumerable<byte> GetData() {
            foreach (var x in _data) {
                yield return x;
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
            var address = _startAddress;
            // Example: 150 buffered bytes at 0x1000 with ChunkSize 64 give chunks at 0x1000,
            // 0x1040 and 0x1080 of 64, 64 and 22 bytes. _startAddress then moves to 0x1096, so
            // later writes continue from there.
            foreach (var x in GetData().Chunk(ChunkSize)) {
                var ary = x.ToArray();
                _chunks.Add(new ConfigurationChunk(address, ary));
                address += Convert.ToUInt32(ary.Length);
            }
            _data.Clear();
            _startAddress = address;
        }

        public IEnumerable<ConfigurationChunk> GetChunks() {
            // Flushes any remaining buffered bytes first, so the writer must be byte-aligned or
            // MakeChunks throws.
            MakeChunks();
            return _chunks;
        }
    }
}
