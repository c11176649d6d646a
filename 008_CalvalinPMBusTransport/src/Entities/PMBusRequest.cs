/*
 * Describes one PMBus transaction: target address, a command code that may carry an extension byte
 * in its high eight bits, the SMBus protocol wrapped in a PMBusTransactionType, payload bytes, a
 * PEC flag, an optional read-size hint and caller metadata. The static Make* factories fix the
 * protocol and payload shape for each transaction kind. PMBusRequestAdapter later splits the
 * 16-bit command code back into the command and extension bytes that an SMBus request needs.
 * UsePec and Retries can still be set after construction; no constructor sets Retries, so it is
 * null until a caller assigns it.
 */
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.PMBus.Transport.Entities
{
    public class PMBusRequest : IPMBusRequest
    {
        public byte Address { get; }
        /// <summary>
        /// The low byte is the command. A high byte, when present, is the extension code; the
        /// byte-based constructor writes it and PMBusRequestAdapter reads it back.
        /// </summary>
        public ushort? CommandCode { get; }
        public PMBusTransactionType TransactionType { get; }
        public byte[] Data { get; }
        public bool UsePec { get; set; }
        public object Metadata { get; }
        public int? Retries { get; set; }
        /// <summary>
        /// Expected read length. Only MakeReadBlock and the public constructors set it; every other
        /// factory leaves it null.
        /// </summary>
        public byte? ReadSizeHint { get; }

        public PMBusRequest(byte address, ushort? commandCode, PMBusTransactionType transactionType, byte[] data,
            byte? readSizeHint, object metadata, bool usePec = true)
        {
            Address = address;
            CommandCode = commandCode;
            TransactionType = transactionType;
            Data = data;
            ReadSizeHint = readSizeHint;
            UsePec = usePec;
            Metadata = metadata;
        }

        /// <summary>
        /// Takes the command and extension as separate bytes and merges them, so command 0x12 with
        /// extension 0xFE is stored as 0xFE12. A null extension keeps only the command, and a null
        /// command leaves the code null whatever the extension is.
        /// </summary>
        public PMBusRequest(byte address, byte? commandCode, byte? extensionCode, PMBusTransactionType transactionType,
            byte[] data, byte? readSizeHint, object metadata, bool usePec = true)
        {
            Address = address;
            CommandCode = commandCode;
            if (CommandCode != null && extensionCode != null)
            {
                CommandCode =
                    (ushort) ((ushort) CommandCode | ((byte) extensionCode << 8));
            }
            TransactionType = transactionType;
            Data = data;
            ReadSizeHint = readSizeHint;
            UsePec = usePec;
            Metadata = metadata;
        }

        /// <summary>
        /// Shorthand for factories whose transactions carry no read-size hint; it forwards null as
        /// the hint.
        /// </summary>
        private PMBusRequest(byte address, ushort? commandCode, PMBusTransactionType transactionType, byte[] data,
            object metadata, bool usePec = true) : this(address, commandCode, transactionType, data, null, metadata,
            usePec)
        {
        }

        /// <summary>
        /// Read factories send no payload, so Data is an empty array, not null.
        /// </summary>
        public static PMBusRequest MakeReadByte(byte address, ushort command, object metadata, bool usePec)
        {
            return new PMBusRequest(address, command, new PMBusTransactionType(new ReadByte()), new byte[] {}
                , metadata, usePec);
        }

        public static PMBusRequest MakeReadWord(byte address, ushort command, object metadata, bool usePec)
        {
            return new PMBusRequest(address, command, new PMBusTransactionType(new ReadWord()), new byte[] {}
                , metadata, usePec);
        }

        /// <summary>
        /// This is the only factory that carries a size hint; the hint reaches SMBus callers
        /// through PMBusRequestAdapter.ReadSizeHint as an int?.
        /// </summary>
        public static PMBusRequest MakeReadBlock(byte address, ushort command, byte? readSizeHint, object metadata,
            bool usePec)
        {
            return new PMBusRequest(address, command, new PMBusTransactionType(new ReadBlock()), new byte[] {},
                readSizeHint, metadata, usePec);
        }

        /// <summary>
        /// Data stays empty because PMBusRequestAdapter sends the command code itself as the single
        /// Send Byte data byte.
        /// </summary>
        public static PMBusRequest MakeSendByte(byte address, ushort command, object metadata, bool usePec)
        {
            return new PMBusRequest(address, command, new PMBusTransactionType(new SendByte()), new byte[] {},
                metadata,
                usePec);
        }

        public static PMBusRequest MakeWriteByte(byte address, ushort command, byte data, object metadata,
            bool usePec)
        {
            return new PMBusRequest(address, command, new PMBusTransactionType(new WriteByte()),
                new[] {data}, metadata, usePec);
        }

        /// <summary>
        /// Stores the word as {hi, lo}, with hi at index 0, which is the layout the facade's
        /// WriteWord overloads index into.
        /// </summary>
        public static PMBusRequest MakeWriteWord(byte address, ushort command, byte hi, byte lo, object metadata,
            bool usePec)
        {
            return new PMBusRequest(address, command, new PMBusTransactionType(new WriteWord()),
                new[] {hi, lo}, metadata, usePec);
        }

        /// <summary>
        /// The caller arranges the word bytes; the array is stored as given.
        /// </summary>
        public static PMBusRequest MakeWriteWord(byte address, ushort command, byte[] data, object metadata,
            bool usePec)
        {
            return new PMBusRequest(address, command, new PMBusTransactionType(new WriteWord()),
                data, metadata, usePec);
        }

        /// <summary>
        /// The block payload is stored as given, and no count byte is added here.
        /// </summary>
        public static PMBusRequest MakeWriteBlock(byte address, ushort command, byte[] data, object metadata,
            bool usePec)
        {
            return new PMBusRequest(address, command, new PMBusTransactionType(new WriteBlock()),
                data, metadata, usePec);
        }

        public static PMBusRequest MakeProcessCall(byte address, ushort command, byte[] data, object metadata,
            bool usePec)
        {
            return new PMBusRequest(address, command, new PMBusTransactionType(new ProcessCall()),
                data, metadata, usePec);
        }

        public static PMBusRequest MakeBlockProcessCall(byte address, ushort command, byte[] data, object metadata,
            bool usePec)
        {
            return new PMBusRequest(address, command,
                new PMBusTransactionType(new BlockProcessCall()), data, metadata, usePec);
        }
    }
}
