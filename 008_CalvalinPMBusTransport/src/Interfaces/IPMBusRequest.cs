/*
 * PMBus-level request. Its command code is a nullable ushort, wider than the byte-sized SMBus
 * code, and only UsePec and Retries are settable.
 */
using Calvalin.PMBus.Transport.Entities;

namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface IPMBusRequest
  {
    byte Address { get; }
    ushort? CommandCode { get; }
    PMBusTransactionType TransactionType { get; }
    byte[] Data { get; }
    bool UsePec { get; set; }
    int? Retries { get; set; }
    object Metadata { get; }
    byte? ReadSizeHint { get; }
  }
}
