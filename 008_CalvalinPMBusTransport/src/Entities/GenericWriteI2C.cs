using System;

namespace Calvalin.PMBus.Transport.Entities
{
    /// <summary>
    /// Without a command byte, GetProtocol picks this when writeSize exceeds 2 and readSize is
    /// null.
    /// </summary>
    public class GenericWriteI2C : SMBusProtocol
    {
        public override string Name { get { return "Generic Write I2C (ext)"; } }
        public override string SmbsName { get { return "_I2C_WRITE"; } }

        // Extended command codes therefore not used

        public override bool HasCommandByte { get { return false; } }

        // DATA_SIZE - Byte size of Block Definition

        public override int? TransmitDataSize { get { return null; } }
    }
}
