/*
 * Builds responses for three outcomes: NAck, Ack with data, or error. Each method takes the
 * originating request and a tick count.
 */
using System.Collections.Generic;
using Calvalin.PMBus.Transport.Errors;

namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface ISMBusResponseFactory
  {
    ISMBusResponse MakeSMBusResponseNAck(ISMBusRequest request, long ticks);
    ISMBusResponse MakeSMBusResponseAck(ISMBusRequest request, IEnumerable<byte> data, long ticks);
    ISMBusResponse MakeSMBusResponseError(ISMBusRequest request, SMBusError error, long ticks);
  }
}
