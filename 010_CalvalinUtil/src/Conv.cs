using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Calvalin.Util
{
    /// <summary>
    /// Conversions between text, byte sequences and integers. Multi-byte values are serialised in
    /// the byte order the method names; hex text is read and written most significant byte first.
    /// </summary>
    public static class Conv
    {
        /// <summary>
        /// Parses one byte written as hex, with or without "0x": "12" and "0x12" both give 0x12.
        /// </summary>
        /// <exception cref="FormatException">for text that isn't hex or a value above FF.</exception>
        public static byte ParseHexByte(string text)
        {
            var bytes = ParseHexBytes(text);
            if (bytes.Length != 1)
            {
                throw new FormatException($"{Pretty(text)} is not a hex byte");
            }
            return bytes[0];
        }

        /// <summary>
        /// Parses hex text, with or without "0x", two digits a byte, in the order written.
        /// </summary>
        public static byte[] ParseHexBytes(this string text)
        {
            var digits = StripPrefix(text, "0x");
            if (digits.Length % 2 != 0 || !digits.All(Uri.IsHexDigit))
            {
                throw new FormatException($"{Pretty(text)} is not a sequence of hex bytes");
            }
            var bytes = new byte[digits.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(digits.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }

        /// <summary>
        /// Parses binary digits, eight a byte, most significant first; a short first byte is padded
        /// with leading zeros.
        /// </summary>
        public static byte[] ParseBinaryBytes(string text)
        {
            if (text.Length == 0 || text.Any(c => c != '0' && c != '1'))
            {
                throw new FormatException($"{Pretty(text)} is not a binary number");
            }
            var digits = text.PadLeft((text.Length + 7) / 8 * 8, '0');
            return Enumerable.Range(0, digits.Length / 8)
                             .Select(i => Convert.ToByte(digits.Substring(8 * i, 8), 2))
                             .ToArray();
        }

        /// <summary>
        /// Parses a decimal integer into its eight little-endian bytes (two's complement when
        /// negative), so a caller can keep as many low bytes as its field holds.
        /// </summary>
        public static byte[] ParseDecimalBytes(string text)
        {
            return SerialiseLittleEndian(long.Parse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Parses a whole number written in decimal or, with "0x", in hex.
        /// </summary>
        public static int ParseNatural(string text)
        {
            var trimmed = text.Trim();
            if (trimmed.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return int.Parse(trimmed.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            return int.Parse(trimmed, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads up to four little-endian bytes as an unsigned number.
        /// </summary>
        public static uint ToUInt32(IEnumerable<byte> bytes)
        {
            return UnserialiseLittleEndianUInt32(bytes);
        }

        /// <summary>
        /// The enum index held in a field's little-endian bytes.
        /// </summary>
        public static int Enum(this byte[] bytes)
        {
            return UnserialiseLittleEndianInt32(bytes);
        }

        /// <summary>
        /// The distinct values in ascending order as consecutive runs, "a-b" for a run and "a"
        /// alone, separated by ", ": 1, 2, 3, 5 gives "1-3, 5" with decimal formatting.
        /// </summary>
        public static string GetStringConsecutiveRanges(this IEnumerable<byte> values, Func<byte, string> format)
        {
            var ranges = new List<string>();
            var sorted = values.Distinct().OrderBy(v => v).ToList();
            for (var i = 0; i < sorted.Count;)
            {
                var j = i;
                while (j + 1 < sorted.Count && sorted[j + 1] == sorted[j] + 1) j++;
                ranges.Add(i == j ? format(sorted[i]) : format(sorted[i]) + "-" + format(sorted[j]));
                i = j + 1;
            }
            return string.Join(", ", ranges);
        }

        public static string ToString(IEnumerable<char> chars)
        {
            return new string(chars.ToArray());
        }

        /// <summary>
        /// "0x" followed by two upper-case hex digits a byte, in the order given.
        /// </summary>
        public static string ToHexString(this IEnumerable<byte> bytes)
        {
            return "0x" + string.Concat(bytes.Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
        }

        public static string ToHexString(this byte value)
        {
            return ToHexString(new[] { value });
        }

        /// <summary>
        /// Text quoted for messages, with control characters and quotes escaped.
        /// </summary>
        public static string Pretty(this string text)
        {
            return text == null ? "null" : "\"" + Escape(text, '"') + "\"";
        }

        public static string Pretty(this char ch)
        {
            return "'" + Escape(ch.ToString(), '\'') + "'";
        }

        public static string Pretty(this byte[] bytes)
        {
            return bytes == null ? "null" : ToHexString(bytes);
        }

        public static byte[] SerialiseLittleEndian(short value) => LittleEndian(BitConverter.GetBytes(value));
        public static byte[] SerialiseLittleEndian(ushort value) => LittleEndian(BitConverter.GetBytes(value));
        public static byte[] SerialiseLittleEndian(int value) => LittleEndian(BitConverter.GetBytes(value));
        public static byte[] SerialiseLittleEndian(uint value) => LittleEndian(BitConverter.GetBytes(value));
        public static byte[] SerialiseLittleEndian(long value) => LittleEndian(BitConverter.GetBytes(value));
        public static byte[] SerialiseLittleEndian(ulong value) => LittleEndian(BitConverter.GetBytes(value));

        public static byte[] SerialiseBigEndian(short value) => SerialiseLittleEndian(value).Reverse().ToArray();
        public static byte[] SerialiseBigEndian(ushort value) => SerialiseLittleEndian(value).Reverse().ToArray();
        public static byte[] SerialiseBigEndian(int value) => SerialiseLittleEndian(value).Reverse().ToArray();
        public static byte[] SerialiseBigEndian(uint value) => SerialiseLittleEndian(value).Reverse().ToArray();
        public static byte[] SerialiseBigEndian(long value) => SerialiseLittleEndian(value).Reverse().ToArray();
        public static byte[] SerialiseBigEndian(ulong value) => SerialiseLittleEndian(value).Reverse().ToArray();

        public static short UnserialiseLittleEndianInt16(IEnumerable<byte> bytes) => BitConverter.ToInt16(Widen(bytes, 2, false), 0);
        public static ushort UnserialiseLittleEndianUInt16(IEnumerable<byte> bytes) => BitConverter.ToUInt16(Widen(bytes, 2, false), 0);
        public static int UnserialiseLittleEndianInt32(IEnumerable<byte> bytes) => BitConverter.ToInt32(Widen(bytes, 4, false), 0);
        public static uint UnserialiseLittleEndianUInt32(IEnumerable<byte> bytes) => BitConverter.ToUInt32(Widen(bytes, 4, false), 0);
        public static long UnserialiseLittleEndianInt64(IEnumerable<byte> bytes) => BitConverter.ToInt64(Widen(bytes, 8, false), 0);
        public static ulong UnserialiseLittleEndianUInt64(IEnumerable<byte> bytes) => BitConverter.ToUInt64(Widen(bytes, 8, false), 0);

        public static short UnserialiseBigEndianInt16(IEnumerable<byte> bytes) => BitConverter.ToInt16(Widen(bytes, 2, true), 0);
        public static ushort UnserialiseBigEndianUInt16(IEnumerable<byte> bytes) => BitConverter.ToUInt16(Widen(bytes, 2, true), 0);
        public static int UnserialiseBigEndianInt32(IEnumerable<byte> bytes) => BitConverter.ToInt32(Widen(bytes, 4, true), 0);
        public static uint UnserialiseBigEndianUInt32(IEnumerable<byte> bytes) => BitConverter.ToUInt32(Widen(bytes, 4, true), 0);
        public static long UnserialiseBigEndianInt64(IEnumerable<byte> bytes) => BitConverter.ToInt64(Widen(bytes, 8, true), 0);
        public static ulong UnserialiseBigEndianUInt64(IEnumerable<byte> bytes) => BitConverter.ToUInt64(Widen(bytes, 8, true), 0);

        private static string StripPrefix(string text, string prefix)
        {
            return text.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? text.Substring(prefix.Length) : text;
        }

        private static byte[] LittleEndian(byte[] machineOrder)
        {
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(machineOrder);
            }
            return machineOrder;
        }

        /// <summary>
        /// Brings the bytes to the machine's order at the given size; fewer bytes are filled with
        /// zeros at the most significant end, more than the size is an error.
        /// </summary>
        private static byte[] Widen(IEnumerable<byte> input, int size, bool bigEndian)
        {
            var bytes = input.ToArray();
            if (bytes.Length > size)
            {
                throw new ArgumentException($"{bytes.Length} bytes do not fit {size}");
            }
            var littleEndian = new byte[size];
            for (var i = 0; i < bytes.Length; i++)
            {
                littleEndian[i] = bigEndian ? bytes[bytes.Length - 1 - i] : bytes[i];
            }
            return LittleEndian(littleEndian);
        }

        private static string Escape(string text, char quote)
        {
            var sb = new StringBuilder();
            foreach (var c in text)
            {
                if (c == quote || c == '\\') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\n");
                else if (c == '\r') sb.Append("\\r");
                else if (c == '\t') sb.Append("\\t");
                else if (char.IsControl(c)) sb.AppendFormat(CultureInfo.InvariantCulture, "\\x{0:x2}", (int)c);
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
