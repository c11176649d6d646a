/*
 * Raw SMBus request: address, optional command and extension codes, protocol, data, PEC flag and
 * an optional read size hint.
 */
using Calvalin.PMBus.Transport.Entities;

namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface ISMBusRequest
  {
    byte Address { get; }

    byte? CommandCode { get; }

    byte? ExtensionCode { get; }

    ISMBusProtocol Protocol { get; }

    byte[] Data { get; }

    bool UsePec { get; }
    int? ReadSizeHint { get; }
  }
}
