/*
 * Factory producing SMBus transport instances.
 */
namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface ISMBusTransportFactory
  {
    ISMBusTransport MakeSMBusTransport();
  }
}
