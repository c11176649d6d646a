/*
 * Builds the bus transport through the factory on a worker thread and wraps it in a nested PMBus
 * transport that adds retries and write verification. Request and pin calls are forwarded to those
 * two objects. InitialiseAsync, or ReconnectAsync, must succeed before SMBusRequestAsync,
 * PMBusRequestAsync, ReadPinAsync or WritePinAsync are called, since until then SMBus and _pmbus
 * are null. Dispose clears both fields, after which ReconnectAsync initialises from scratch.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Calvalin.PMBus.Transport.Entities;
using Calvalin.PMBus.Transport.Errors;
using Calvalin.PMBus.Transport.Interfaces;
using Calvalin.Util.Fibers;

namespace Calvalin.PMBus.Transport
{
    /// <summary>
    /// Owns the bus transport made by the factory on InitialiseAsync and the PMBus transport on top
    /// of it, which applies the retries and the verification read of the settings.
    /// </summary>
    public class PMBusTransportManager : IPMBusTransportManager
    {
        private readonly ISettings _settings;
        private readonly ISMBusTransportFactory _factory;
        private PMBusTransport _pmbus;

        public PMBusTransportManager(ISettings settings, ISMBusTransportFactory factory)
        {
            _settings = settings;
            _factory = factory;
        }

        public ISMBusTransport SMBus { get; private set; }

        public IPMBusTransport PMBus => _pmbus;

        /// <summary>
        /// SMBus is assigned last in InitialiseAsync, so when this is true _pmbus is already set.
        /// </summary>
        public bool IsInitialised => SMBus != null;

        public IChannel<PMBusRequestLogEntry> LogChannel { get; } = new Channel<PMBusRequestLogEntry>();

        public IChannel<Exception> ErrorChannel { get; } = new Channel<Exception>();

        /// <summary>
        /// Makes the transport; a failure (no adapter) is published on ErrorChannel and rethrown, and
        /// leaves the manager uninitialised.
        /// </summary>
        public Task InitialiseAsync()
        {
            return Task.Run(() =>
            {
                try
                {
                    // If the factory throws, neither field is assigned and the manager stays
                    // uninitialised.
                    var smbus = _factory.MakeSMBusTransport();
                    _pmbus = new PMBusTransport(smbus, _settings, LogChannel);
                    SMBus = smbus;
                }
                catch (Exception e)
                {
                    ErrorChannel.Publish(e);
                    // Rethrown so an awaiting caller sees the fault; ReconnectAsync swallows it
                    // and reports false instead.
                    throw;
                }
            });
        }

        public async Task<bool> ReconnectAsync()
        {
            // With no transport yet, reconnecting means trying initialisation again; otherwise the
            // existing bus transport does its own reconnect.
            if (!IsInitialised)
            {
                try { await InitialiseAsync(); }
                catch (Exception) { /* published on ErrorChannel */ }
                return IsInitialised;
            }
            return await SMBus.ReconnectAsync();
        }

        public Task<ISMBusResponse> SMBusRequestAsync(ISMBusRequest request) =>
            SMBus.RunAsync(request, CancellationToken.None);

        public Task<ISMBusResponse> PMBusRequestAsync(IPMBusRequest request) =>
            PMBusRequestAsync(request, CancellationToken.None);

        public Task<ISMBusResponse> PMBusRequestAsync(IPMBusRequest request, CancellationToken ct) =>
            _pmbus.RunAsync(request, ct);

        /// <summary>
        /// These pin queries return false before initialisation, unlike ReadPinAsync and
        /// WritePinAsync, which need the transport.
        /// </summary>
        public bool HasInputPin(string pin) => IsInitialised && SMBus.HasInputPin(pin);

        public bool HasOutputPin(string pin) => IsInitialised && SMBus.HasOutputPin(pin);

        public Task<bool> ReadPinAsync(string pin) => SMBus.ReadPinAsync(pin);

        public Task WritePinAsync(string pin, bool value) => SMBus.WritePinAsync(pin, value);

        public void Dispose()
        {
            // Disposes the wrapper before the bus it uses; the null-conditional calls make a
            // second Dispose do nothing.
            _pmbus?.Dispose();
            SMBus?.Dispose();
            SMBus = null;
            _pmbus = null;
        }

        /// <summary>
        /// PMBus requests over a bus transport: each is tried up to 1 + retries times (the request's
        /// own retries, else the settings'), and a write that succeeds is read back and compared when
        /// the settings ask for a verification read.
        /// </summary>
        private class PMBusTransport : IPMBusTransport
        {
            private readonly ISMBusTransport _smbus;
            private readonly ISettings _settings;

            public PMBusTransport(ISMBusTransport smbus, ISettings settings, IChannel<PMBusRequestLogEntry> logChannel)
            {
                _smbus = smbus;
                _settings = settings;
                LogChannel = logChannel;
            }

            public IChannel<PMBusRequestLogEntry> LogChannel { get; }

            public IChannel<TransportState> StatusChannel { get; } = new Channel<TransportState>();

            public async Task<ISMBusResponse> RunAsync(IPMBusRequest request, CancellationToken ct)
            {
                // Example: Retries null with a settings maximum of 2 gives 3 attempts; a negative
                // retry count is clamped by Math.Max to 0, giving a single attempt.
                var attempts = 1 + Math.Max(0, request.Retries ?? _settings.PMBusMaxNumberOfRetries);
                ISMBusResponse response = null;
                var attempt = 0;
                // The finally publishes Idle even if the bus call throws or is cancelled; in that
                // case the exception propagates and no log entry is published.
                StatusChannel.Publish(TransportState.Busy);
                try
                {
                    while (attempt < attempts)
                    {
                        attempt++;
                        response = await _smbus.RunAsync(new PMBusRequestAdapter(request), ct);
                        // The verification result replaces the response, so a mismatched read-back
                        // counts as a failed attempt and the whole write is repeated.
                        if (!response.HasError && response.IsAck && _settings.PMBusWriteDoVerificationRead)
                            response = await VerifyAsync(request, response, ct);
                        // Stops on the first clean ACK; otherwise the loop ends after the last
                        // attempt and returns that attempt's response.
                        if (!response.HasError && response.IsAck)
                            break;
                    }
                }
                finally
                {
                    StatusChannel.Publish(TransportState.Idle);
                }

                // attempt holds the number of attempts made, for example 2 when the second try
                // succeeded.
                LogChannel.Publish(new PMBusRequestLogEntry(DateTime.Now, request, response, attempt));
                return response;
            }

            /// <summary>
            /// Reads back what a byte, word or block write wrote; other requests pass unchanged.
            /// </summary>
            private async Task<ISMBusResponse> VerifyAsync(IPMBusRequest write, ISMBusResponse written, CancellationToken ct)
            {
                // The read-back uses the read protocol that matches the write's width.
                var protocol = write.TransactionType.SMBusProtocol;
                ISMBusProtocol read;
                if (protocol is WriteByte) read = new ReadByte();
                else if (protocol is WriteWord) read = new ReadWord();
                else if (protocol is WriteBlock) read = new ReadBlock();
                else return written;

                // The read-back uses the write's address, command code and PEC setting, sends no
                // data and expects as many bytes as were written.
                var readRequest = new PMBusRequest(write.Address, write.CommandCode, new PMBusTransactionType(read),
                    new byte[0], (byte) write.Data.Length, write.Metadata, write.UsePec);
                var readBack = await _smbus.RunAsync(new PMBusRequestAdapter(readRequest), ct);
                if (readBack.HasError || !readBack.IsAck)
                    return readBack;
                // A failed read is returned as it is; a byte mismatch becomes an error response
                // that carries the read's Ticks.
                if (!readBack.Data.SequenceEqual(write.Data))
                    return new SMBusResponse(write.Address, new SMBusError("Verification read did not match the data written"),
                        readBack.Ticks);
                return written;
            }

            /// <summary>
            /// Nothing to release here: the bus transport belongs to the manager, which disposes
            /// it.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
