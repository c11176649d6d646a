using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Calvalin.PMBus.Transport.Entities;
using Calvalin.PMBus.Transport.Errors;
using Calvalin.PMBus.Transport.Interfaces;
using Calvalin.PMBus.Transport.Interfaces.Command;
using Calvalin.PMBus.Transport.Util;
using Calvalin.Util;
using Calvalin.Util.Fibers;
using TIDP.SAA;

namespace Calvalin.PMBus.Transport.HWAdapters
{
    /// <summary>
    /// This is the class used to access the PMBus adapter USB hardware
    /// from the C# code running on machines running Microsoft Windows.
    /// This implementation integrates the correct DLL provided by TI.
    /// </summary>
    internal partial class TISMBusTransport : ISMBusTransport, IDisposable, IRawSMBusTransport
    {
        /// <summary>
        /// Driver instance of the TI USB adapter
        /// </summary>
        private TIDP.SAA.TIBusAdapters _usb;

        /// <summary>
        /// Facade wrapping low level TIDP.SAA calls away from the high level
        /// SMBus protocol descriptions and response records.
        /// </summary>
        private TIBusAdapterFacade _facade;

        /// <summary>
        /// Fiber used to cope with potential cross thread issues with usb dll
        /// </summary>
        private readonly ThreadFiberWithDispatcher _fiber;

        private readonly ISMBusResponseFactory _responseFactory;
        private readonly SimpleCommandRunner _commandRunner;

        /// <summary>
        /// Adapter number in USB driver, default set to 1
        /// </summary>
        private readonly int _adapterno;

        /// <summary>
        /// False if connection to hw have been lost
        /// </summary>
        private bool _usbConnected;

        /// <summary>
        /// The last time Reconnect was sent. Used so that Reconnect does not
        /// retry faster than required.
        /// </summary>
        private DateTime _lastReconnect;

        private bool _isDisposed;

        public IChannel<SMBusRequestLogEntry> LogChannel { get; private set; }

        /// <summary>
        /// Construct a communication channel. The communication channel will
        /// handle one SMBus over TI USB adapter-type.
        /// </summary>
        /// <param name="responseFactory">
        /// The response factory to use for any responses the transport channel
        /// needs to generate to signal error conditions back to upper layers
        /// of software.
        /// </param>
        /// <param name="adapterNo">Int containing SMBus adapter number</param>
        /// <exception cref="AdapterNotFoundException">
        /// Thrown if there isn't a compatible adapter present to talk to
        /// </exception>
        public TISMBusTransport(ISMBusResponseFactory responseFactory, int adapterNo = 1)
        {
            _adapterno = adapterNo;
            
            // Every driver call goes through this fiber, so the USB DLL is only ever used from one
            // thread.
            _fiber = new ThreadFiberWithDispatcher("TISMBusTransport");

            try
            {
                // Discovery runs on the fiber thread and blocks, so the constructor finishes only
                // after an adapter is found or an exception is thrown.
                _fiber.BlockingEnqueue(() =>
                {
                    _usb = new TIDP.SAA.TIBusAdapters();
                    // Seeds the reconnect spacing so an early reconnect still waits until 200 ms
                    // have passed since construction.
                    _lastReconnect = DateTime.Now;

                    if (_usb.Discover() == 0)
                    {
                        // The driver object is released before throwing, because the constructor
                        // fails and the instance is never handed out.
                        _usb.Dispose();
                        throw new AdapterNotFoundException("Could not connect to PMBus adapter");
                    }

                    _usbConnected = true;
                });
            } catch (Exception)
            {
                // The fiber thread is stopped on any construction failure, and the original
                // exception is rethrown unchanged.
                _fiber.Dispose();
                throw;
            }

            // Built after the blocking call returns, so _usb has already been assigned on the
            // fiber thread.
            _facade = new TIBusAdapterFacade(_usb, _adapterno);
            _responseFactory = responseFactory;
            _commandRunner = new SimpleCommandRunner(this);

            LogChannel = new Channel<SMBusRequestLogEntry>();
        }

        /// <summary>
        /// Run an SMBs request in an asynchronous manner
        /// </summary>
        /// <param name="request">SMBus request</param>
        /// <param name="ct">Cancelation token</param>
        /// <returns>A task producing the response of the request</returns>
        public Task<ISMBusResponse> RunAsync(ISMBusRequest request, CancellationToken ct)
        {
            return _fiber.EnqueueAsync(() =>
            {
                // Cancellation is checked only when the queued work starts. A transfer already
                // running is not interrupted.
                ct.ThrowIfCancellationRequested();

                return Run(request);
            });
        }

        public Task<ICommandResult> RunAsync(ICommandElement command, CancellationToken ct)
        {
            return _fiber.EnqueueAsync(() =>
            {
                ct.ThrowIfCancellationRequested();

                return _commandRunner.Run(command);
            });
        }

        /// <summary>
        /// Runs the request, catches communication errors that indicate the
        /// adapter lost contact with the physical unit and possibly recovers
        /// by reconnecting and redoing the attempt. If the reconnection fails
        /// the AdapterMissing flag in the error sub-record of the response is
        /// set to true in the reporting of the failure.
        /// </summary>
        /// <param name="request">SMBus request</param>
        /// <returns>The response of the request</returns>
        public ISMBusResponse Run(ISMBusRequest request)
        {
            var response = InternalRun(request);

            // Only errors flagged AdapterMissing trigger a reconnect, and at most one retry is
            // made. A NACK or a rejected request is returned as it is, without a retry.
            if (response.HasError && response.Error.AdapterMissing &&
                ReconnectInternal())
            {
                // If the retry fails too, its response replaces the first one, so the caller and
                // the log see the most recent failure.
                response = InternalRun(request);
            }

            // One log entry is published per Run call, holding the final response and not the
            // first failed attempt.
            var entry = new SMBusRequestLogEntry(DateTime.Now, request, response);

            LogChannel.Publish(entry);

            return response;
        }

        /// <summary>
        /// Returns only the response and never rethrows: driver exceptions become error responses
        /// flagged AdapterMissing. It is expected to run on the fiber thread, as Run is reached
        /// through RunAsync and the command runner.
        /// </summary>
        private ISMBusResponse InternalRun(ISMBusRequest request)
        {
            byte[] data = new byte[0];

            ISMBusProtocol proto = request.Protocol;

            long measureStart = DateTime.Now.Ticks;

            // Pre-flight sanity checks to guard against reported failures
            // which may crash or put the USB adapter stuck in the need of
            // power cycle

            if ((proto is WriteBlock) || (proto is BlockProcessCall))
            {
                // measureStart is reset at several points, so the reported timing starts from the
                // last step reached before the response was made.
                measureStart = DateTime.Now.Ticks;

                // Checked before any driver call, because a zero length block or one over 32 bytes
                // is rejected here and never sent to the adapter.
                if (request.Data.Length == 0)
                {
                    return _responseFactory.MakeSMBusResponseError(
                        request,
                        new SMBusError(
                            "USB adapter does not support zero length blocks"),
                        measureStart);
                }
                if (request.Data.Length > 32)
                {
                    return _responseFactory.MakeSMBusResponseError(
                        request,
                        new SMBusError("USB adapter does not support blocks larger than 32 bytes"),
                        measureStart);
                }
            }

            // A missing command code is sent as 0x00. SendByte, ExtSendWord and the generic I2C
            // protocols do not use it.
            byte cmd = request.CommandCode ?? (byte) 0x00;
            byte actualCmd = cmd;

            SAAStatus status;
            try
            {
                // Restarted here so the timing covers only the PEC setup and the transfer, and not
                // the pre-flight checks.
                measureStart = DateTime.Now.Ticks;

                // PEC is set on every request, before the protocol dispatch, so a setting left by
                // an earlier request never carries over.
                _usb.Set_PEC(_adapterno, request.UsePec);

                if (request.ExtensionCode.HasValue)
                {
                    byte extCode = request.ExtensionCode.Value;

                    // Extended command codes are accepted only when PEC is on. Without PEC the
                    // request fails before any bus traffic.
                    if (!request.UsePec)
                    {
                        return _responseFactory.MakeSMBusResponseError(
                            request,
                            new SMBusError(
                                "Unsupported extended command code without PEC"),
                            measureStart);
                    }

                    // The extended-code branch supports only byte, word and block reads and
                    // writes. Any other protocol that has an extension code falls through to the
                    // error below.
                    if (request.Protocol is WriteByte)
                    {
                        status = _facade.WriteByte(request.Address, extCode,
                            actualCmd, request.Data[0]);
                    }
                    else if (request.Protocol is WriteWord)
                    {
                        status = _facade.WriteWord(request.Address, extCode,
                            actualCmd, request.Data);
                    }
                    else if (request.Protocol is WriteBlock)
                    {
                        status = _facade.WriteBlock(request.Address, extCode,
                            actualCmd, request.Data);
                    }
                    else if (request.Protocol is ReadByte)
                    {
                        var readResult = _facade.ReadByte(
                            request.Address, extCode, actualCmd);

                        data = new []{readResult.Byte};

                        status = readResult.SAA_Status;
                    }
                    else if (request.Protocol is ReadWord)
                    {
                        var readResult = _facade.ReadWord(
                            request.Address, extCode, actualCmd);

                        data = readResult.Bytes;

                        status = readResult.SAA_Status;
                    }
                    else if (request.Protocol is ReadBlock)
                    {
                        // The block length cannot be learned from the device here, so the caller
                        // must supply ReadSizeHint.
                        if (!request.ReadSizeHint.HasValue)
                        {
                            return _responseFactory.MakeSMBusResponseError(
                                request,
                                new SMBusError(
                                    "USB Adapter requires size for Read Block with extended command code"),
                                measureStart);
                        }

                        var readResult = _facade.ReadBlock(
                            request.Address, extCode, actualCmd,
                            request.ReadSizeHint.Value);

                        data = readResult.Bytes;

                        status = readResult.SAA_Status;
                    }
                    else
                    {
                        return _responseFactory.MakeSMBusResponseError(
                            request,
                            new SMBusError(
                                "Unsupported ISMBusProtocol with extended command code: " +
                                proto),
                            measureStart);
                    }
                }
                else if (request.Protocol is SendByte)
                {
                    // SendByte and WriteByte read request.Data[0] with no length check. An empty
                    // Data array throws, and the catch below turns that into an AdapterMissing
                    // error, which also causes a reconnect.
                    status = _facade.SendByte(request.Address, request.Data[0])
                        .SAA_Status;
                }
                else if (request.Protocol is WriteByte)
                {
                    status = _facade.WriteByte(request.Address, cmd,
                        request.Data[0]).SAA_Status;
                }
                else if (request.Protocol is WriteWord)
                {
                    status = _facade.WriteWord(request.Address, cmd,
                        request.Data).SAA_Status;
                }
                else if (request.Protocol is WriteBlock)
                {
                    status = _facade.WriteBlock(request.Address, cmd,
                        request.Data.Length, request.Data).SAA_Status;
                }
                else if (request.Protocol is ReadByte)
                {
                    var readResult = _facade.ReadByte(request.Address, cmd);

                    data = new []{readResult.Byte};

                    status = readResult.SAA_Status;
                }
                else if (request.Protocol is ReadWord)
                {
                    var readResult = _facade.ReadWord(request.Address, cmd);

                    data = readResult.Bytes;

                    status = readResult.SAA_Status;
                }
                else if (request.Protocol is ReadBlock)
                {
                    var readResult = _facade.ReadBlock(request.Address, cmd);

                    data = readResult.Bytes;

                    status = readResult.SAA_Status;
                }
                else if (request.Protocol is ProcessCall)
                {
                    var readResult = _facade.ProcessCall(request.Address, cmd, 
                        request.Data);

                    data = readResult.Bytes;

                    status = readResult.SAA_Status;
                }
                else if (request.Protocol is BlockProcessCall)
                {
                    var readResult = _facade.BlockProcessCall(request.Address,
                        cmd, request.Data);

                    data = readResult.Bytes;

                    status = readResult.SAA_Status;
                }
                else if (request.Protocol is ExtSendWord)
                {
                    status = _facade.ExtSendWord(request.Address,
                        request.Data);
                }
                else if (request.Protocol is GenericReadI2C)
                {
                    if (!request.ReadSizeHint.HasValue)
                    {
                        return _responseFactory.MakeSMBusResponseError(
                            request,
                            new SMBusError(
                                "USB Adapter requires size for Generic I2C read"),
                            measureStart);
                    }

                    var readResult = _facade.GenericReadI2C(request.Address,
                        request.Data, request.ReadSizeHint.Value);

                    data = readResult.Bytes;

                    status = readResult.SAA_Status;
                }
                else if (request.Protocol is GenericWriteI2C)
                {
                    status = _facade.GenericWriteI2C(request.Address,
                        request.Data);
                }
                else
                {
                    return _responseFactory.MakeSMBusResponseError(
                        request,
                        new SMBusError(
                            "Unsupported ISMBusProtocol: " + proto),
                        measureStart);
                }
            } catch (Exception ex)
            {
                // USB driver raise exception on fatal failures, no matter
                // if the failure is an actual PEC failure, or a communication
                // link or physical unit failure. Furthermore, the driver
                // does not expose a lower level error categorisation that
                // can be used to distinguish between association with unit,
                // communication link failure, physical collision, or PEC
                // failure.

                var err = new SMBusError(
                    "USB Driver reported failure: " + ex.Message);
                
                // The driver gives no finer error category, so every exception is treated as a
                // possible loss of the adapter. This makes Run reconnect and retry once.
                err.AdapterMissing = true;
                
                return _responseFactory.MakeSMBusResponseError(request, err,
                    measureStart);
            }

            switch (status)
            {
                case SAAStatus.OK:
                    return _responseFactory.MakeSMBusResponseAck(request, data,
                        measureStart);
                // A NACK is the device's answer and not an adapter fault, so it gets its own
                // response and no reconnect.
                case SAAStatus.E_PMBUS_NACK:
                    return _responseFactory.MakeSMBusResponseNAck(request,
                        measureStart);
                default:
                    var err = new SMBusError(
                        "USB Adapter reported failure: " + status);

                    // Assumption: For all other statuses, the driver should
                    // raise an exception, so reaching this code-path means its
                    // a most-likely congestion or isolation control type
                    // error.
                    err.AdapterMissing = true;
                    
                    return _responseFactory.MakeSMBusResponseError(request, err,
                        measureStart);
            }
        }

        /// <summary>
        /// Check if this 'transport channel'-impl has access to the specified
        /// pin as an output pin (a signal going from the controller to the
        /// targeted mainboard).
        /// </summary>
        /// <param name="pin">Name of pin</param>
        /// <returns>True if pin is available</returns>
        public bool HasOutputPin(string pin)
        {
            // -1 is the sentinel from ResolveOutputPin for an unknown name.
            return ResolveOutputPin(pin) != -1;
        }

        /// <summary>
        /// Check if this 'transport channel'-impl has access to the specified
        /// pin as an input pin (a signal coming from the targeted mainboard).
        /// </summary>
        /// <param name="pin">Name of pin</param>
        /// <returns>True if pin is available</returns>
        public bool HasInputPin(string pin)
        {
            return ResolveInputPin(pin) != -1;
        }

        /// <summary>
        /// Map an output pin-name to an usbNo that the internal facade expects
        /// </summary>
        /// <param name="pin">Pin name specification</param>
        /// <returns>An ordinal number to specify the pin</returns>
        private static int ResolveOutputPin(string pin)
        {
            // Names are matched exactly and with case, so "pmbctrl1" is not recognised.
            switch (pin)
            {
                case "PMBCTRL1":
                    return 1;
                case "PMBCTRL2":
                    return 2;
                case "PMBCTRL3":
                    return 3;
                case "PMBCTRL4":
                    return 4;
                case "PMBCTRL5":
                    return 5;
                default:
                    return -1;
            }    
        }

        /// <summary>
        /// Map an input pin-name to an usbNo that the internal facade expects
        /// </summary>
        /// <param name="pin">Pin name specification</param>
        /// <returns>An ordinal number to specify the pin</returns>
        private static int ResolveInputPin(string pin)
        {
            // Part of bus specification
            if ("SMBALERT".Equals(pin))
                return 8;

            // Control pins 1 to 5 can be read as inputs too, so the input set is the output set
            // plus SMBALERT.
            return ResolveOutputPin(pin);
        }

        /// <summary>
        /// Enumerate the output pin names as recognized by the methods of this
        /// ISMBusTransport implementation.
        /// </summary>
        /// <returns>An enumeration of names</returns>
        public IEnumerable<string> GetOutputPins()
        {
            // Must match the cases in ResolveOutputPin, so 1 to 5 gives PMBCTRL1 to PMBCTRL5.
            return Enumerable.Range(1, 5).Select(
                    ix => String.Format("PMBCTRL{0}", ix));
        }

        /// <summary>
        /// Enumerate the input pin names as recognized by the methods of this
        /// ISMBusTransport implementation.
        /// </summary>
        /// <returns>An enumeration of names</returns>
        public IEnumerable<string> GetInputPins()
        {
            // Construct combined names.
            return GetOutputPins().Concat(new []{ "SMBALERT" });
        }

        /// <summary>
        /// Reads the state of an input pin identified by its ordinal number
        /// </summary>
        /// <param name="pin">Ordinal number of the pin to read</param>
        /// <returns>True if the pin level is high</returns>
        private bool ReadPinInternal(int pin)
        {
            ILogicLevelResult pinLevelReq;

            // 8 is the number ResolveInputPin gives SMBALERT. Alert is read with its own driver
            // call and not as a control pin.
            if (pin == 8)
            {
                pinLevelReq = _usb.Get_SMBus_Alert(_adapterno);

                if (!pinLevelReq.Success)
                    throw new SMBusError(
                        "USB Adapter failed to get signal-pin: " +
                        pinLevelReq.SAA_Status_String);
            }
            else
            {
                pinLevelReq = _usb.Get_Control(_adapterno, pin);

                if (!pinLevelReq.Success)
                    throw new SMBusError(
                        "USB Adapter failed to get control-pin: " +
                        pinLevelReq.SAA_Status_String);
            }
            
            // Any level other than HIGH reads as false.
            return pinLevelReq.Level == LogicLevel.HIGH;
        }

        private void WritePinInternal(int pin, bool value)
        {
            var setLevelReq = _usb.Set_Control(
                _adapterno, pin, value ? LogicLevel.HIGH : LogicLevel.LOW);

            if (!setLevelReq.Success)
                throw new SMBusError(
                    "USB Adapter failed to set control-pin: " +
                    setLevelReq.SAA_Status_String);
        }

        /// <summary>
        /// Reads the state of an input pin (a signal coming from the targeted
        /// mainboard).
        /// </summary>
        /// <param name="pin">Name of the pin to read</param>
        /// <returns>True if pin is currently allocated high value.</returns>
        public Task<bool> ReadPinAsync(string pin)
        {
            var iPin = ResolveInputPin(pin);

            // Unknown names throw here, on the caller's thread, before anything is queued, and not
            // through the returned task.
            if (iPin < 0)
            {
                throw new ArgumentOutOfRangeException("pin");
            }

            return _fiber.EnqueueAsync(() => ReadPinInternal(iPin));
        }

        /// <summary>
        /// Set the named output pin to the specified state.
        /// </summary>
        /// <param name="pin">Name of output pin to set, per HasOutputPin</param>
        /// <param name="value">Value to set output pin to</param>
        public Task WritePinAsync(string pin, bool value)
        {
            var iPin = ResolveOutputPin(pin);

            if (iPin < 0)
            {
                throw new ArgumentOutOfRangeException("pin");
            }

            return _fiber.EnqueueAsync(() => WritePinInternal(iPin, value));
        }

        /// <summary>
        /// Checks if the adapter is still connected by querying a control pin.
        /// </summary>
        /// <returns>True iff the connection is ok</returns>
        public bool CheckConnection()
        {
            // Returns false from the flag alone without queuing work. Otherwise it blocks the
            // caller until the fiber has read control pin 1.
            return _usbConnected && _fiber.BlockingEnqueue(
                () => _usb.Get_Control(_adapterno, 1).Success);
        }

        /// <summary>
        /// Try to reconnect to the USB adapter.
        /// </summary>
        /// <returns>A task producing true if the adapter is connected</returns>
        public Task<bool> ReconnectAsync()
        {
            // Queued on the fiber so a reconnect never overlaps a transfer, and the 200 ms sleep
            // runs on the fiber thread.
            return _fiber.EnqueueAsync(ReconnectInternal);
        }

        /// <summary>
        /// Try to reconnect to the USB adapter.
        /// </summary>
        /// <returns>True if the adapter is connected</returns>
        private bool ReconnectInternal()
        {
            TimeSpan timeSinceLastReconnect = DateTime.Now - _lastReconnect;

            TimeSpan minWaitDuration = TimeSpan.FromMilliseconds(200);

            // Waits the full 200 ms when the last attempt is at least that old, otherwise only the
            // remainder, so attempts are spaced at least 200 ms apart. Example: 50 ms since the
            // last attempt gives a 150 ms sleep, 500 ms gives 200 ms.
            Thread.Sleep(
                timeSinceLastReconnect >= minWaitDuration ?
                minWaitDuration :
                minWaitDuration - timeSinceLastReconnect);

            // Stamped after the sleep and before Discover, so the spacing is measured from the
            // start of each discovery attempt.
            _lastReconnect = DateTime.Now;

            if (_usb.Discover() == 0)
            {
                // The facade is kept as it was; CheckConnection reports false from this flag
                // without touching the adapter.
                _usbConnected = false;
            }
            else
            {
                // A new facade is built on every successful discovery so later calls go through
                // state created after the adapter came back.
                _facade = new TIBusAdapterFacade(_usb, _adapterno);
                _usbConnected = true;
            }

            return _usbConnected;
        }

        public Task SetSpeed(BusSpeed speed)
        {
            return _fiber.EnqueueAsync(() => SetSpeedInternal(speed));
        }

        public Task<BusSpeed> GetSpeed()
        {
            // Reads through the facade, which is replaced after each reconnect.
            return _fiber.EnqueueAsync(() => _facade.GetBusSpeed());
        }

        private void SetSpeedInternal(BusSpeed speed)
        {
            switch (speed)
            {
                    case BusSpeed.Speed100kHz:
                        _usb.Set_Bus_Speed(_adapterno, SMBusAdapter.BusSpeed.SPEED_100kHz); break;
                    case BusSpeed.Speed400kHz:
                        _usb.Set_Bus_Speed(_adapterno, SMBusAdapter.BusSpeed.SPEED_400kHz); break;
                default:
                    // Only 100 kHz and 400 kHz are mapped. Any other value fails the returned
                    // task.
                    throw new ArgumentOutOfRangeException("speed");
            }
        }

        /// <summary>
        /// Retrieve the current Pull up/down settings from the TI USB Adapter.
        /// </summary>
        /// <returns>A task that the current settings as value</returns>
        public Task<PullUpResistorSettings> GetPullUps()
        {
            return _fiber.EnqueueAsync(() => _facade.GetPullUpSettings());
        }

        public Task SaveToNvm()
        {
            return _fiber.EnqueueAsync(SaveToNvmInternal);
        }

        private void SaveToNvmInternal()
        {
            // Capability is checked before saving, so an unsupported adapter makes the task fail
            // with InvalidOperationException.
            if (!_facade.CanStoreToNvm)
            {
                throw new InvalidOperationException("Adapter does not support store to NVM");
            }

            _facade.SaveToNvm();
        }

        public bool CanSaveToNvm()
        {
            return _facade.CanStoreToNvm;
        }

        /// <summary>
        /// Apply the given Pull up settings to the TI USB Adapter.
        /// </summary>
        /// <param name="pullUpSettings">The settings to apply</param>
        public Task SetPullUps(PullUpResistorSettings pullUpSettings)
        {
            // SetPullUpsInternal runs on the fiber and makes the driver call directly. The returned
            // task completes once the pull-ups are applied, and a failure faults the task.
            return _fiber.EnqueueAsync(() => SetPullUpsInternal(pullUpSettings));
        }

        private void SetPullUpsInternal(
            PullUpResistorSettings pullUpSettings)
        {
            // Confgures only Pull-up values for SMBUS signals
            SMBusAdapter.PullupValues pullUps =
                new SMBusAdapter.PullupValues
                {
                    // Copy data from Transport layer structure
                        Alert = pullUpSettings.Alert,
                        Clock = pullUpSettings.Clk,
                        Data = pullUpSettings.Data
                };

            IAdapterResult res = _usb.Set_Pullups(_adapterno, pullUps);

            if (!res.Success)
            {
                Console.WriteLine("Configuration of Pull-up resistors failed.");
                throw new SMBusError("Configuration of Pull-up resistors failed.");
            }
            else
            {
                Console.WriteLine("Pull-up resistors configured successfully.");
            }
            
            return;
        }

        /// <summary>
        /// Check if the Current Pull up/down settings from the TI USB 
        /// Adapter match the Transport Interface Layer defaults.
        /// </summary>
        /// <returns>A task that the current settings</returns>
        public Task<Maybe<bool>> HasDefaultPullUpSettings()
        {
            // Maybe lets the facade report that the comparison could not be made, which is
            // different from false.
            return _fiber.EnqueueAsync(() => _facade.HasDefaultPullUpSettings());
        }
    }
}
