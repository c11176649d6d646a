/*
 * Carries the outcome of one SMBus transaction: either a reply, acknowledged or not, with data, or
 * an error, plus a tick count supplied by the caller. SMBusResponseFactory builds each kind from
 * the originating request, copies its address, and derives IsBlock from the request's protocol.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.PMBus.Transport.Errors;
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.PMBus.Transport.Entities
{
    public class SMBusResponse : ISMBusResponse
    {
        public byte Address { get; private set; }
        public bool IsAck { get; private set; }
        public bool HasError => Error != null;
        public SMBusError Error { get; private set; }
        public bool IsBlock { get; private set; }
        public byte[] Data { get; private set; }
        public long Ticks { get; private set; }

        public SMBusResponse(byte address, bool isAck, bool isBlock, byte[] data, long ticks)
        {
            Address = address;
            IsAck = isAck;
            IsBlock = isBlock;
            Data = data;
            Ticks = ticks;
        }

        /// <summary>
        /// Error responses always report no acknowledgement and no block, with an empty, non-null
        /// Data array.
        /// </summary>
        public SMBusResponse(byte address, SMBusError error, long ticks)
        {
            Address = address;
            IsAck = false;
            IsBlock = false;
            Data = new byte[] {};
            Error = error;
            Ticks = ticks;
        }
    }

    public class SMBusResponseFactory : ISMBusResponseFactory
    {
        public ISMBusResponse MakeSMBusResponseNAck(ISMBusRequest request, long ticks)
        {
            // A NAck carries no data; here IsBlock follows whether the protocol writes a block,
            // while the Ack case uses whether it reads one.
            return new SMBusResponse(request.Address, false, request.Protocol.WritesBlock(), new byte[] {}, ticks);
        }

        public ISMBusResponse MakeSMBusResponseAck(ISMBusRequest request, IEnumerable<byte> data, long ticks)
        {
            // Copies the bytes into a new array, so the response does not depend on the caller's
            // enumerable.
            return new SMBusResponse(request.Address, true, request.Protocol.ReadsBlock(), data.ToArray(), ticks);
        }

        public ISMBusResponse MakeSMBusResponseError(ISMBusRequest request, SMBusError error, long ticks)
        {
            return new SMBusResponse(request.Address, error, ticks);
        }
    }
}
