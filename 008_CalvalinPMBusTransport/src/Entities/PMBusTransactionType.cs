/*
 * Models SMBus protocols as small stateless classes whose overridable properties declare a name,
 * whether a command byte follows the address, and how many bytes are sent and received.
 * PMBusTransactionType wraps one of these to give the PMBus view. Equality at both layers depends
 * only on the protocol's runtime type, so two separately created ReadWord instances are equal and
 * hash alike. PMBusTransactionTypeUtils maps read and write sizes to a transaction type through
 * SMBusProtocolUtils, and also offers a fixed list of common types.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.Util;

namespace Calvalin.PMBus.Transport.Entities
{
    public class PMBusTransactionType
    {
        public readonly ISMBusProtocol SMBusProtocol;

        public PMBusTransactionType(ISMBusProtocol smbusProtocol)
        {
            SMBusProtocol = smbusProtocol;
        }

        public string Name => SMBusProtocol.Name;

        public int? ReceiveDataSize => SMBusProtocol.ReceiveDataSize;

        /// <summary>
        /// PMBus treats the Send Byte payload as its command code, so this layer reports a command
        /// byte even though SendByte itself declares none.
        /// </summary>
        public bool HasCommandByte => SMBusProtocol is SendByte || SMBusProtocol.HasCommandByte;

        /// <summary>
        /// In line with HasCommandByte, the single Send Byte byte counts as the command, which
        /// leaves no data bytes to transmit.
        /// </summary>
        public int? TransmitDataSize => SMBusProtocol is SendByte ? 0 : SMBusProtocol.TransmitDataSize;

        public override bool Equals(object obj)
        {
            // A null or a differently typed object yields false before any protocol comparison.
            if (!(obj is PMBusTransactionType))
                return false;

            return SMBusProtocol.Equals(((PMBusTransactionType) obj).SMBusProtocol);
        }

        /// <summary>
        /// Hashes the protocol, whose hash comes from its runtime type, so equal transaction types
        /// also hash alike.
        /// </summary>
        public override int GetHashCode() => SMBusProtocol.GetHashCode() ^ 541526;

        public override string ToString() => Name;

        public string DirectionDescription()
        {
            return SMBusProtocol.DirectionDescription();
        }
    }

    public static class PMBusTransactionTypeUtils
    {
        /// <summary>
        /// Read and write sizes of 0 and 0 are taken as a Send Byte: the lookup then asks for no
        /// command byte and one written byte, the values SendByte declares. Any other pair is
        /// looked up with a command byte, and an empty result from GetProtocol stays empty after
        /// Map.
        /// </summary>
        public static Maybe<PMBusTransactionType> GetTransactionType(int? readSize, int? writeSize)
        {
            var hasCommand = true;
            if (readSize == 0 && writeSize == 0)
            {
                hasCommand = false;
                writeSize = 1;
            }
            return SMBusProtocolUtils.GetProtocol(hasCommand, readSize, writeSize).Map(p => new PMBusTransactionType(p));
        }

        /// <summary>
        /// A fixed list of seven transaction types, built once; QuickCommand and ReceiveByte from
        /// this file are not in it.
        /// </summary>
        public static readonly List<PMBusTransactionType> All = new ISMBusProtocol[]
        {
            new SendByte(),
            new WriteByte(),
            new WriteWord(),
            new ReadByte(),
            new ReadWord(),
            new ReadBlock(),
            new WriteBlock()
        }.Select(p => new PMBusTransactionType(p)).ToList();
    }

    /// <summary>
    /// The defaults are no name, a command byte present, and nothing sent or received; each
    /// protocol class overrides only what differs.
    /// </summary>
    public abstract class SMBusProtocol : ISMBusProtocol
    {
        public virtual string Name => null;
        /// <summary>
        /// Only some protocols define this upper-case identifier; QuickCommand and ReceiveByte
        /// leave it null.
        /// </summary>
        public virtual string SmbsName => null;

        public virtual bool HasCommandByte => true;

        public virtual int? TransmitDataSize => 0;

        public virtual int? ReceiveDataSize => 0;

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            // Any two instances of the same concrete protocol class are equal, since the classes
            // hold no state.
            return GetType() == obj.GetType();
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }
    }

    public class QuickCommand : SMBusProtocol
    {
        public override string Name => "Quick Command";
        public override bool HasCommandByte => false;
    }

    /// <summary>
    /// Sends one byte with no command byte; the PMBus layer reinterprets that byte as the command
    /// code.
    /// </summary>
    public class SendByte : SMBusProtocol
    {
        public override string Name => "Send Byte";
        public override string SmbsName => "SEND_BYTE";

        public override bool HasCommandByte => false;

        public override int? TransmitDataSize => 1;
    }

    public class ReceiveByte : SMBusProtocol
    {
        public override string Name => "Receive Byte";

        public override bool HasCommandByte => false;

        public override int? ReceiveDataSize => 1;
    }

    public class WriteByte : SMBusProtocol
    {
        public override string Name => "Write Byte";
        public override string SmbsName => "WRITE_BYTE";

        public override int? TransmitDataSize => 1;
    }

    public class WriteWord : SMBusProtocol
    {
        public override string Name => "Write Word";
        public override string SmbsName => "WRITE_WORD";

        public override int? TransmitDataSize => 2;
    }

    public class ReadByte : SMBusProtocol
    {
        public override string Name => "Read Byte";
        public override string SmbsName => "READ_BYTE";

        public override int? ReceiveDataSize => 1;
    }

    public class ReadWord : SMBusProtocol
    {
        public override string Name => "Read Word";
        public override string SmbsName => "READ_WORD";

        public override int? ReceiveDataSize => 2;
    }
}
