/*
 * Asynchronous, disposable SMBus transport. A single request or a whole command tree can be run
 * with cancellation. Around that it offers reconnection, a connection check, bus speed and pull-up
 * configuration, saving to NVM where CanSaveToNvm allows, and named input and output pins.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Calvalin.PMBus.Transport.Entities;
using Calvalin.PMBus.Transport.Errors;
using Calvalin.PMBus.Transport.Interfaces.Command;
using Calvalin.Util;
using Calvalin.Util.Fibers;

namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface ISMBusTransport : IDisposable
  {
    IChannel<SMBusRequestLogEntry> LogChannel { get; }

    Task<ISMBusResponse> RunAsync(ISMBusRequest request, CancellationToken ct);

    /// <summary>
    /// A command element run returns an ICommandResult, which names the failing element and
    /// response instead of giving a single response.
    /// </summary>
    Task<ICommandResult> RunAsync(ICommandElement command, CancellationToken ct);

    Task<bool> ReconnectAsync();

    bool CheckConnection();

    Task SetSpeed(BusSpeed speed);

    Task<BusSpeed> GetSpeed();

    bool HasInputPin(string pin);

    IEnumerable<string> GetInputPins();

    Task<bool> ReadPinAsync(string pin);

    Task<PullUpResistorSettings> GetPullUps();

    Task SetPullUps(PullUpResistorSettings pullUpSettings);

    Task SaveToNvm();

    bool CanSaveToNvm();

    /// <summary>
    /// Maybe lets the answer be absent as well as true or false.
    /// </summary>
    Task<Maybe<bool>> HasDefaultPullUpSettings();

    bool HasOutputPin(string pin);

    IEnumerable<string> GetOutputPins();

    Task WritePinAsync(string pin, bool value);
  }
}
