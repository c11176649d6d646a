using System;
using System.Collections;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Utils
{
    public static class BitArrayExtensions
    {
        /// <summary>
        /// Converts a BitArray to a Byte Array
        /// </summary>
        /// <param name="input">BitArray</param>
        /// <returns>Converted byte array</returns>
        public static byte[] ToByteArray(this BitArray input, int length)
        {
            // Bits are packed little-endian within each byte. The length must hold all bits, e.g.
            // 12 bits need at least 2 bytes, or CopyTo throws; extra bytes stay zero.
            byte[] val = new byte[length];
            input.CopyTo(val, 0);

            return val;
        }

        /// <summary>
        /// Checks two bit arrays for sequential equality
        /// </summary>
        /// <param name="a">First bit array</param>
        /// <param name="b">Second bit array</param>
        /// <returns>True if they are sequentially equal</returns>
        public static bool SequenceEquals(this BitArray a, BitArray b)
        {
            // Arrays of different length are never equal, even if the shorter one matches a
            // prefix.
            if (a.Length != b.Length)
            {
                return false;
            }

            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
