/*
 * Manages the SMBus and PMBus transports together: it exposes both, accepts requests at either
 * level as tasks, and reports log entries and exceptions through channels. It also has
 * initialisation with an IsInitialised flag, reconnection, and access to named input and output
 * pins.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Calvalin.PMBus.Transport.Errors;
using Calvalin.Util.Fibers;

namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface IPMBusTransportManager : IDisposable
  {
    Task<ISMBusResponse> SMBusRequestAsync(ISMBusRequest request);

    /// <summary>
    /// This overload takes no token; the next one accepts a CancellationToken.
    /// </summary>
    Task<ISMBusResponse> PMBusRequestAsync(IPMBusRequest request);

    Task<ISMBusResponse> PMBusRequestAsync(IPMBusRequest request, CancellationToken ct);

    ISMBusTransport SMBus { get; }

    IPMBusTransport PMBus { get; }

    bool IsInitialised { get; }

    IChannel<PMBusRequestLogEntry> LogChannel { get; }

    IChannel<Exception> ErrorChannel { get; }

    Task InitialiseAsync();

    Task<bool> ReconnectAsync();

    bool HasInputPin(string pin);

    bool HasOutputPin(string pin);

    Task<bool> ReadPinAsync(string pin);

    Task WritePinAsync(string pin, bool value);
  }
}
