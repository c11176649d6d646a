/*
 * Holds a block of bytes at a start address and splits it lazily at multiples of a maximum size.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.Util {
    public class ConfigurationChunk {
        public readonly uint StartAddress;
        public readonly byte[] Data;

        public ConfigurationChunk(uint startAddress, byte[] data) {
            StartAddress = startAddress;
            Data = data;
        }

        public IEnumerable<ConfigurationChunk> Split(uint maxSize) {
            var data = Data.AsEnumerable();
            var address = StartAddress;
            while (!data.IsEmpty()) {
                // Cuts at boundaries aligned to maxSize: start 0x30 with 0x30 bytes and maxSize
                // 0x40 gives 0x10 bytes at 0x30, then 0x20 bytes at 0x40.
                var next = address - (address % maxSize) + maxSize;
                var len = (int)(next - address);
                yield return new ConfigurationChunk(address, data.Take(len).ToArray());
                data = data.Skip(len);
                address = next;
            }
        }
    }
}
