using System;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Class that contains extension methods for TransferType
    /// </summary>
    public static class TransferTypeExtensions
    {
        /// <summary>
        /// Returns whether or not the TransferType is Block
        /// </summary>
        /// <param name="tt">The TransferType</param>
        /// <returns>True if the TransferType is WriteBlock, ReadBlock, ReadWriteBlock or BlockProcessCall</returns>
        public static bool IsBlock(this TransferType tt)
        {
            // Block types are exactly the four whose RegisterSize is null, so this set and the
            // null branch below must stay in step.
            switch (tt)
            {
                case TransferType.WriteBlock:
                case TransferType.ReadBlock:
                case TransferType.ReadWriteBlock:
                case TransferType.BlockProcessCall:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The register size in bytes. 
        /// Null in case of a TransferType.Block
        /// </summary>
        /// <param name="tt">The <see cref="TransferType"/></param>
        /// <returns>The size of a register in bytes for this <see cref="TransferType"/></returns>
        /// <exception cref="ArgumentOutOfRangeException">If <see cref="TransferType"/> not allowed</exception>
        public static int? RegisterSize(this TransferType tt)
        {
            switch (tt)
            {
                case TransferType.SendByte:
                    // A send-byte transfer carries only the command code, so it has no register
                    // bytes and yields zero rather than null.
                    return 0;
                case TransferType.WriteByte:
                case TransferType.ReadByte:
                case TransferType.ReadWriteByte:
                case TransferType.SmbAlertMask:
                    return 1;
                case TransferType.WriteWord:
                case TransferType.ReadWord:
                case TransferType.ReadWriteWord:
                case TransferType.ProcessCall:
                    return 2;
                case TransferType.WriteBlock:
                case TransferType.ReadBlock:
                case TransferType.ReadWriteBlock:
                case TransferType.BlockProcessCall:
                    // Callers must treat null as variable length, not as zero; a sized block read
                    // only learns its length from the read size hint.
                    return null; // Variable length
                default:
                    // Any enum value not listed here throws, so a new TransferType member must be
                    // added to this switch as well.
                    throw new ArgumentOutOfRangeException(nameof(tt));
            }
        }

        /// <summary>
        /// Converts a string into a TransferType
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <param name="readSizeHint">Optional read size</param>
        /// <returns>The <see cref="TransferType"/></returns>
        public static TransferType ConvertToTransferType(this string value, out byte? readSizeHint)
        {
            // The hint is set only by the two prefixed block forms; every other text leaves it
            // null.
            readSizeHint = null;

            // The trailing space keeps plain "READ_BLOCK" out of this branch so it falls through
            // to the switch below. Example: "READ_BLOCK 32" gives ReadBlock with hint 32.
            if (value.StartsWith("READ_BLOCK "))
            {
                // 11 is the length of "READ_BLOCK " including the space; changing the prefix text
                // needs this count changed too.
                value = value.Substring(11);
                // Convert.ToByte throws on non-numeric text or a value above 255, so the hint is
                // limited to 0..255.
                readSizeHint = Convert.ToByte(value);
                return TransferType.ReadBlock;
            }

            if (value.StartsWith("RW_BLOCK "))
            {
                // 9 is the length of "RW_BLOCK " including the space.
                value = value.Substring(9);
                readSizeHint = Convert.ToByte(value);
                return TransferType.ReadWriteBlock;
            }

            // Matching is exact and case-sensitive; any other text, including an empty string,
            // throws.
            switch (value)
            {
                case "SEND_BYTE":
                    return TransferType.SendByte;
                case "READ_BYTE":
                    return TransferType.ReadByte;
                case "WRITE_BYTE":
                    return TransferType.WriteByte;
                case "RW_BYTE":
                    return TransferType.ReadWriteByte;
                case "READ_WORD":
                    return TransferType.ReadWord;
                case "WRITE_WORD":
                    return TransferType.WriteWord;
                case "RW_WORD":
                    return TransferType.ReadWriteWord;
                case "READ_BLOCK":
                    return TransferType.ReadBlock;
                case "WRITE_BLOCK":
                    return TransferType.WriteBlock;
                case "RW_BLOCK":
                    return TransferType.ReadWriteBlock;
                case "PROC_CALL":
                    return TransferType.ProcessCall;
                case "BLOCK_PROC_CALL":
                    return TransferType.BlockProcessCall;
                case "SMBALERT_MASK":
                    return TransferType.SmbAlertMask;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value));
            }
        }

        /// <summary>
        /// Converts a TransferType to a string
        /// </summary>
        /// <param name="transferType">The <see cref="TransferType"/></param>
        /// <param name="readSizeHint">Optional read size</param>
        /// <returns>The string representation of the <see cref="TransferType"/></returns>
        public static string ConvertToString(this TransferType transferType, int? readSizeHint)
        {
            // This is the inverse of ConvertToTransferType: ReadBlock with hint 32 gives
            // "READ_BLOCK 32", and a null hint gives just the bare name.
            return transferType.ConvertToString() + (readSizeHint != null ? $" {readSizeHint.Value}" : "");
        }

        private static string ConvertToString(this TransferType transferType)
        {
            // These names must match the cases in ConvertToTransferType exactly, or a saved value
            // will not read back.
            switch (transferType)
            {
                case TransferType.SendByte:
                    return "SEND_BYTE";
                case TransferType.ReadByte:
                    return "READ_BYTE";
                case TransferType.WriteByte:
                    return "WRITE_BYTE";
                case TransferType.ReadWriteByte:
                    return "RW_BYTE";
                case TransferType.ReadWord:
                    return "READ_WORD";
                case TransferType.WriteWord:
                    return "WRITE_WORD";
                case TransferType.ReadWriteWord:
                    return "RW_WORD";
                case TransferType.ReadBlock:
                    return "READ_BLOCK";
                case TransferType.WriteBlock:
                    return "WRITE_BLOCK";
                case TransferType.ReadWriteBlock:
                    return "RW_BLOCK";
                case TransferType.ProcessCall:
                    return "PROC_CALL";
                case TransferType.BlockProcessCall:
                    return "BLOCK_PROC_CALL";
                case TransferType.SmbAlertMask:
                    return "SMBALERT_MASK";
                default:
                    throw new ArgumentOutOfRangeException(nameof(transferType));
            }
        }

        /// <summary>
        /// Converts a <see cref="TransferType"/> to its read-only equivalent. Only allowed for byte, word and block.
        /// </summary>
        public static TransferType ToReadOnly(this TransferType tt)
        {
            // Write-only and call types have no read-only form and fall through to the exception
            // below.
            if (tt == TransferType.ReadByte || tt == TransferType.ReadWriteByte)
                return TransferType.ReadByte;
            if (tt == TransferType.ReadWord || tt == TransferType.ReadWriteWord)
                return TransferType.ReadWord;
            if (tt == TransferType.ReadBlock || tt == TransferType.ReadWriteBlock)
                return TransferType.ReadBlock;

            // "ReadOnly" or "ReadWrite" is only allowed for byte, word and block.
            throw new NotImplementedException();
        }
    }
}
