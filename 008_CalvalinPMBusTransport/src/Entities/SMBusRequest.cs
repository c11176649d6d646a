/*
 * A plain ISMBusRequest that keeps the raw SMBus fields exactly as passed in: address, separate
 * command and extension bytes, protocol, payload and PEC flag. Retries and read-size hint can be
 * set afterwards. Unlike PMBusRequestAdapter it does no splitting or Send Byte rewriting, so
 * callers supply SMBus-level values directly.
 */
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.PMBus.Transport.Entities
{
    public class SMBusRequest : ISMBusRequest
    {
        public byte Address { get; }
        public byte? CommandCode { get; }
        public byte? ExtensionCode { get; }
        public ISMBusProtocol Protocol { get; }
        public byte[] Data { get; }
        public bool UsePec { get; }

        public int? Retries { get; set; }
        public int? ReadSizeHint { get; set; }

        public SMBusRequest(byte address, byte? commandCode, byte? extensionCode, ISMBusProtocol protocol, byte[] data,
            bool usePec = true)
        {
            Address = address;
            CommandCode = commandCode;
            ExtensionCode = extensionCode;
            Protocol = protocol;
            Data = data;
            UsePec = usePec;
        }
    }
}
