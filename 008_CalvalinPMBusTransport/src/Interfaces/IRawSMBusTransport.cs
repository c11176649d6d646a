/*
 * Synchronous SMBus transport that turns one request into one response.
 */
using Calvalin.PMBus.Transport.Errors;

namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface IRawSMBusTransport
  {
    ISMBusResponse Run(ISMBusRequest request);
  }
}
