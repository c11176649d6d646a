/*
 * Declares the SMBus process call, which sends a fixed two data bytes and receives a fixed two
 * back.
 */
namespace Calvalin.PMBus.Transport.Entities
{
    public class ProcessCall : SMBusProtocol
    {
        public override string Name { get { return "Process Call"; } }
        public override string SmbsName { get { return "PROCESS_CALL"; } }

        // DATA_SIZE - NA (always 2)

        public override int? TransmitDataSize { get { return 2; } }
        public override int? ReceiveDataSize { get { return 2; } }
    }
}
