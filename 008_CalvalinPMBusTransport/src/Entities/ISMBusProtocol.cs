/*
 * Describes an SMBus protocol by its names, whether it has a command byte, and nullable data
 * sizes.
 */
namespace Calvalin.PMBus.Transport.Entities
{
  public interface ISMBusProtocol
  {
    string Name { get; }

    string SmbsName { get; }

    bool HasCommandByte { get; }

    int? TransmitDataSize { get; }

    int? ReceiveDataSize { get; }
  }
}
