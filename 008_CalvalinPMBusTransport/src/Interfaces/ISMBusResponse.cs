/*
 * Response to an SMBus request, with an address, ack and error status, a block flag, data bytes
 * and a tick count.
 */
using Calvalin.PMBus.Transport.Errors;

namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface ISMBusResponse
  {
    byte Address { get; }

    bool IsAck { get; }

    bool HasError { get; }

    SMBusError Error { get; }

    bool IsBlock { get; }

    byte[] Data { get; }

    long Ticks { get; }
  }
}
