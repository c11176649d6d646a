/*
 * Presents an IPMBusRequest as an ISMBusRequest by translating its PMBus fields into raw SMBus
 * ones. The 16-bit command code is split into a low command byte and, for codes of 256 or more, a
 * high extension byte. For Send Byte both are reported as null, and the command code becomes the
 * one data byte instead, since that protocol has no separate command field. Address, PEC flag,
 * payload and read-size hint otherwise pass straight through.
 */
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.PMBus.Transport.Entities
{
    public class PMBusRequestAdapter : ISMBusRequest
    {
        private readonly IPMBusRequest _request;

        /// <summary>
        /// Exposes the wrapped request for callers that need fields this adapter does not
        /// translate.
        /// </summary>
        public IPMBusRequest Request => _request;

        public PMBusRequestAdapter(IPMBusRequest request)
        {
            _request = request;
        }

        public byte Address => _request.Address;

        public byte? CommandCode
        {
            get
            {
                if (Protocol is SendByte)
                    return null;
                // Masks to the low byte, so 0xFE12 gives 0x12.
                return _request.CommandCode == null ? (byte?)null : (byte?)((byte)(_request.CommandCode & 0xff));
            }
        }

        public byte? ExtensionCode
        {
            get
            {
                if (Protocol is SendByte)
                    return null;
                if (_request.CommandCode == null)
                    return null;
                // Codes below 256 have no extension; 0xFE12 shifts down to 0xFE.
                return _request.CommandCode < 256 ? (byte?)null : (byte?)((byte)(_request.CommandCode >> 8));
            }
        }

        public bool UsePec => _request.UsePec;

        public ISMBusProtocol Protocol
        {
            get { return _request.TransactionType.SMBusProtocol; }
        }

        public byte[] Data
        {
            get
            {
                if (Protocol is SendByte)
                {
                    // Built fresh on each access, so command 0x12 yields Data {0x12}.
                    return new byte[] {(byte) (_request.CommandCode & 0xff)};
                }
                return _request.Data;
            }
        }

        public int? ReadSizeHint
        {
            get
            {
                return _request.ReadSizeHint;
            }
        }
    }
}
