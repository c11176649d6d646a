/*
 * Disposable PMBus transport that runs requests as cancellable tasks and exposes channels for log
 * entries and transport state.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Calvalin.PMBus.Transport.Errors;
using Calvalin.Util.Fibers;

namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface IPMBusTransport : IDisposable
  {
    IChannel<PMBusRequestLogEntry> LogChannel { get; }
    IChannel<TransportState> StatusChannel { get; }

    Task<ISMBusResponse> RunAsync(IPMBusRequest request, CancellationToken ct);
  }
}
