using System.Collections.Generic;

namespace Calvalin.Util
{
    /// <summary>
    /// CRC-32 with the polynomial 0x04C11DB7 and initial value 0xFFFFFFFF. The defaults give the
    /// common reflected CRC-32; the binary writers turn reflection and the final XOR off.
    /// </summary>
    public class CRC32
    {
        private const uint Polynomial = 0x04C11DB7;

        public bool ReverseInput { get; set; } = true;
        public bool ReverseOutputBeforeFinalXor { get; set; } = true;
        public uint FinalXorValue { get; set; } = 0xFFFFFFFF;

        public uint ComputeChecksum(IEnumerable<byte> data)
        {
            var crc = 0xFFFFFFFF;
            foreach (var b in data)
            {
                crc ^= (uint)(ReverseInput ? Reflect(b, 8) : b) << 24;
                for (var i = 0; i < 8; i++)
                {
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ Polynomial : crc << 1;
                }
            }
            if (ReverseOutputBeforeFinalXor)
            {
                crc = Reflect(crc, 32);
            }
            return crc ^ FinalXorValue;
        }

        private static uint Reflect(uint value, int bits)
        {
            uint result = 0;
            for (var i = 0; i < bits; i++)
            {
                result = (result << 1) | ((value >> i) & 1);
            }
            return result;
        }
    }
}
