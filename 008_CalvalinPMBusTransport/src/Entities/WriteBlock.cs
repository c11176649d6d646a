/*
 * Declares the SMBus block write, whose null transmit size marks a write length set by the caller
 * rather than fixed.
 */
using System;

namespace Calvalin.PMBus.Transport.Entities
{
    public class WriteBlock : SMBusProtocol
    {
        public override string Name { get { return "Block Write"; } }
        public override string SmbsName { get { return "WRITE_BLOCK"; } }

        // DATA_SIZE - Byte size of Block Definition

        public override int? TransmitDataSize { get { return null; } }
    }
}
