namespace Calvalin.PMBus.Transport.Entities
{
    /// <summary>
    /// Null receive size marks a variable-length read, so ReadsBlock returns true for this
    /// protocol.
    /// </summary>
    public class ReadBlock : SMBusProtocol
    {
        public override string Name { get { return "Block Read"; } }
        public override string SmbsName { get { return "READ_BLOCK"; } }

        // DATA_SIZE - Number of bytes to be read

        public override int? ReceiveDataSize { get { return null; } }
    }
}
