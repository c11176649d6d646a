namespace Calvalin.PMBus.Transport.Entities
{
    /// <summary>
    /// Only protocol with no command byte and a fixed two-byte transmit size, so hasCommand false
    /// with writeSize 2 selects it.
    /// </summary>
    public class ExtSendWord : SMBusProtocol
    {
        public override string Name { get { return "Send Word (ext)"; } }
        public override string SmbsName { get { return "EXT_SEND_WORD"; } }

        // Extended command codes therefore not used

        public override bool HasCommandByte { get { return false; } }

        // DATA_SIZE - NA (always 2)

        public override int? TransmitDataSize { get { return 2; } }
    }
}
