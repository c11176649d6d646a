/*
 * Two folders over a data expression: ByteArrayFolder evaluates it to bytes and StringFolder
 * renders it as text. Each Handle method receives the already folded values of its operands and
 * combines them. WrapInfix returns bytes unchanged but puts parentheses around text.
 */
using System.Linq;
using Calvalin.PMBus.Transport.Errors;
using Calvalin.Util;

namespace Calvalin.PMBus.Transport.Interfaces.Command
{
    /// <summary>
    /// Folder to get a byte[]-result from a DataExpression
    /// </summary>
    public class ByteArrayFolder : IDataExpressionFolder<byte[]>
    {
        /// <summary>
        /// Supplies the bytes bound to each variable symbol.
        /// </summary>
        private readonly IVariableTable _variableTable;

        public ByteArrayFolder(IVariableTable variableTable)
        {
            _variableTable = variableTable;
        }

        public byte[] HandleLiteral(byte[] data)
        {
            return data;
        }

        public byte[] HandleVariable(string sym)
        {
            return _variableTable.Get(sym);
        }

        public byte[] HandleBitwiseOr(byte[] left, byte[] right)
        {
            // Zip stops at the shorter operand, so {0x0F, 0xF0} | {0x10} gives {0x1F}; the same
            // holds for AND.
            return left.Zip(right, (x, y) => (byte) (x | y)).ToArray();
        }

        public byte[] HandleBitwiseAnd(byte[] left, byte[] right)
        {
            return left.Zip(right, (x, y) => (byte) (x & y)).ToArray();
        }

        public byte[] WrapInfix(byte[] expr)
        {
            return expr;
        }
    }

    /// <summary>
    /// Folder to get a string-result from a DataExpression
    /// </summary>
    public class StringFolder : IDataExpressionFolder<string>
    {
        public string HandleLiteral(byte[] data)
        {
            return Pretty(data);
        }

        public string HandleVariable(string sym)
        {
            // Variables render with a leading $, so symbol x shows as $x.
            return $"${sym}";
        }

        public string HandleBitwiseOr(string left, string right)
        {
            return $"{left} | {right}";
        }

        public string HandleBitwiseAnd(string left, string right)
        {
            return $"{left} & {right}";
        }

        private static string Pretty(byte[] bytes)
        {
            // Each byte becomes two uppercase hex digits with no separator, so {0x0A, 0xFF}
            // renders as 0AFF; an empty literal shows as [].
            return bytes.IsEmpty() ? "[]" : StringExtensions.Join("", bytes.Select(b => b.ToString("X2")));
        }

        public string WrapInfix(string expr)
        {
            return $"({expr})";
        }
    }
}
