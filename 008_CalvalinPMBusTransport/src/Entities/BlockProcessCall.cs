namespace Calvalin.PMBus.Transport.Entities
{
    /// <summary>
    /// Both sizes are null, so GetProtocol reaches this only when a read and a write size are both
    /// positive.
    /// </summary>
    public class BlockProcessCall : SMBusProtocol
    {
        public override string Name { get { return "Block Write-Block Read Process Call"; } }
        public override string SmbsName { get { return "BLOCK_PROCESS_CALL"; } }

        // DATA_SIZE - As the block write defined for BLOCK_WRITE
        // RECEIVE_DATASIZE - As for READ_BLOCK

        public override int? TransmitDataSize { get { return null; } }
        public override int? ReceiveDataSize { get { return null; } }
    }
}
