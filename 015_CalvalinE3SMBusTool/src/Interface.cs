/*
 * Command-line front end that parses options, opens an SMBus adapter and runs SMBus statement
 * scripts from files, a -c argument or standard input. The option callbacks fill the fields, the
 * shared statement factory and the context while the option set parses the arguments. Main then
 * checks for conflicting modes, initialises and configures the transport unless this is a dry run,
 * and feeds each source through Run. Every source runs against one context, so the state set by
 * one carries into the next. Errors print a message and end the process with exit code 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Calvalin.E3.SMBus;
using Calvalin.E3.SMBus.Statements;
using Calvalin.PMBus.Transport;
using Calvalin.PMBus.Transport.Interfaces;
using Calvalin.Util;
using Mono.Options;

// ReSharper disable ParameterHidesMember

namespace Calvalin.E3.SMBusTool
{
    public class Interface
    {
        /// <summary>
        /// The dry-run, retry and PEC options are written straight into this factory, so every
        /// statement the parsers build picks them up.
        /// </summary>
        private readonly StatementFactory _statementFactory = new StatementFactory();
        /// <summary>
        /// The address option sets this during parsing, before any script is read, so it is the
        /// starting address for all sources.
        /// </summary>
        private readonly SmbsContext _initialContext = new SmbsContext();
        private readonly OptionSet _os;
        private int _verbosity;
        private string _smbsCommand;
        private bool _outputReadData;
        private bool _interactive;
        private BusSpeed? _busSpeed;
        /// <summary>
        /// Null unless the pull-up option was given; it is applied to the adapter only when set.
        /// </summary>
        private PullUpResistorSettings _pullUps;
        private int? _adapterNo;

        public Interface()
        {
            // Each callback runs inside _os.Parse when its option appears, and help and version
            // exit the process at that point.
            _os = new OptionSet()
                .Add("h|help", "Show this help", v => ShowHelp())
                .Add("V|version", "Show version info", v => ShowVersion())
                .Add("v", "Increase output verbosity",
                    v => _verbosity++)
                .Add("interactive", "Receive commands interactively",
                    v => _interactive = true)
                .Add("c=|command=", "Specify a command as an argument",
                    v => _smbsCommand = v)
                .Add("a=|address=", "Set active SMBus address",
                    v => _initialContext.Address = TryParseAddress(v))
                .Add("output-read-data", "Output data from reads",
                    v => _outputReadData = true)
                .Add("n|dry-run", "Do everything except sending the commands",
                    v => _statementFactory.IsDryRun = true)
                .Add("r=|retries=", "Set the default number of retries",
                    v => _statementFactory.DefaultRetries = TryParseRetries(v))
                .Add("s=|speed=", "Set the SMBus transfer speed (100kHz or 400kHz)",
                    v => _busSpeed = TryParseBusSpeed(v))
                .Add("p=|pull-up=", "Set the CLK and DATA pull-up resistors " +
                    "(open, 1k, 2.2k, 668, 499, 333, 407, 289)",
                    v => _pullUps = TryParsePullUps(v))
                .Add("disable-pec", "Disable PEC for all commands",
                    v => _statementFactory.DisablePec = true)
                .Add("interface-no=", "Set which adapter to use",
                    v => _adapterNo = TryParseAdapterNo(v));
        }

        public void Main(IEnumerable<string> args)
        {
            // The arguments left over after the options are taken as input file paths.
            var inputFiles = _os.Parse(args);

            if (inputFiles.IsEmpty() && _smbsCommand == null && !_interactive)
                Error("Missing input file");

            // Verbose, interactive and output-read-data are mutually exclusive, and only the first
            // two found are named. For example, -v --interactive gives "--verbose can't be used
            // with --interactive".
            var modes = new List<string>();
            if (_verbosity > 0) modes.Add("--verbose");
            if (_interactive) modes.Add("--interactive");
            if (_outputReadData) modes.Add("--output-read-data");
            if (modes.Count > 1) Error($"{modes[0]} can't be used with {modes[1]}");

            // Interactive mode always shows read data, because its replies are its only output.
            _initialContext.ShouldOutputReadData = _interactive || _outputReadData;

            try
            {
                var factory = _adapterNo.HasValue
                    ? new TISMBusTransportFactory(_adapterNo.Value)
                    : new TISMBusTransportFactory();

                using (var transportManager =
                    new PMBusTransportManager(new DefaultSettings(), factory))
                {
                    // In a dry run the adapter is never initialised, and the speed and pull-up
                    // settings are not applied.
                    if (!_statementFactory.IsDryRun)
                    {
                        // Exceptions from initialisation are swallowed so that every failure
                        // reaches the single IsInitialised check and its one error message.
                        try { transportManager.InitialiseAsync().WaitEx(); }
                        catch (Exception) { /* Ignored */ }

                        if (!transportManager.IsInitialised)
                            Error("Unable to initialise SMBus adapter");

                        if (_busSpeed != null)
                            transportManager.SMBus.SetSpeed(_busSpeed.Value).WaitEx();
                        if (_pullUps != null)
                            transportManager.SMBus.SetPullUps(_pullUps).WaitEx();
                    }

                    var executor = new SMBusTransportExecutorAdapter(transportManager);
                    if (_verbosity > 0) executor.PrintTransactions = true;

                    // Sources run in a fixed order: files as given, then the -c command, then the
                    // interactive session.
                    foreach (var path in inputFiles)
                    {
                        // If a later file is missing, the earlier files have already run before
                        // FileNotFoundException ends the process.
                        using (var stream = File.OpenText(path))
                            Run(path, stream, executor);
                    }

                    if (_smbsCommand != null)
                    {
                        using (var stream = new StringReader(_smbsCommand))
                            Run("argument", stream, executor);
                    }

                    if (_interactive)
                        RunInteractive(executor);
                }
            }
            catch (PointException e)
            {
                // Script errors print their formatted message without the usage hint.
                Console.Error.WriteLine(e.PrettyMessage);
                Environment.Exit(1);
            }
            catch (FileNotFoundException e)
            {
                Error($"Unable to open file '{e.FileName}'", false);
            }
            catch (Exception e)
            {
                // This also catches a closed input stream in interactive mode and reports it as an
                // internal error.
                Error($"Internal error: {e.Message}", false);
            }

            // Reached only on success, because every failure path above exits with code 1.
            Environment.Exit(0);
        }

        /// <summary>
        /// Consistency is checked against the context before anything is sent. A script that fails
        /// the check never touches the bus. The top-level statements run in _initialContext itself,
        /// so the address and variables they set carry into the next source.
        /// </summary>
        private void Run(string path, TextReader stream, SMBusTransportExecutorAdapter executor)
        {
            var block = new SmbsParser(_statementFactory, path, stream).Parse();
            block.CheckConsistency(_initialContext);
            foreach (var statement in block.Statements)
                statement.RunAsync(_initialContext, executor).WaitEx();
        }

        private void RunInteractive(SMBusTransportExecutorAdapter executor)
        {
            while (true)
            {
                var command = ReadInteractiveCommand();
                // A command with no content (a lone "." line) ends the session normally.
                if (String.IsNullOrWhiteSpace(command)) return;

                // Only PointException is reported in the reply protocol and the loop goes on; any
                // other exception leaves the loop and ends the program through Main's handlers.
                try
                {
                    using (var stream = new StringReader(command))
                        Run("interactive", stream, executor);
                    // A lone "." line marks the end of each reply. A failure reply is ".FAILURE",
                    // then the message, then ".".
                    Console.WriteLine(".");
                }
                catch (PointException e)
                {
                    Console.WriteLine(".FAILURE");
                    Console.WriteLine(e.PrettyMessage);
                    Console.WriteLine(".");
                }
            }
        }

        private static string ReadInteractiveCommand()
        {
            var sb = new StringBuilder();
            while (true)
            {
                var l = Console.ReadLine();
                if (l == null) throw new Exception("Input stream closed unexpectedly");
                // The line is trimmed, so " . " also ends a command. Other lines keep their line
                // breaks, so a command can span several lines.
                if (".".Equals(l.Trim())) return sb.ToString();
                sb.AppendLine(l);
            }
        }

        private void ShowHelp()
        {
            Console.WriteLine("Usage: smbustool [options] FILE ...");
            Console.WriteLine();
            Console.WriteLine("Options:");
            _os.WriteOptionDescriptions(Console.Out);
            Console.WriteLine(Environment.NewLine + "Examples:" + Environment.NewLine);
            Console.WriteLine("  Execute a command sequence file");
            Console.WriteLine("    $ smbustool C:\\path\\to\\myconfiguration.smbs");
            Console.WriteLine();
            Console.WriteLine("  Send a single command to the device at address 0x12");
            Console.WriteLine("    $ smbustool -a 0x12 -c \"21 WRITE_WORD 0060\"");
            Console.WriteLine();
            Console.WriteLine("  Read a single command and print output from the device at address 0x12");
            Console.WriteLine("    $ smbustool -a 0x12 -c \"21 READ_WORD\" --output-read-data");
            Environment.Exit(0);
        }

        private static byte? TryParseAddress(string v)
        {
            // Error ends the process, so the return null after it is never reached with a bad
            // value.
            try { return Conv.ParseHexByte(v); }
            catch (FormatException) { Error($"Unable to parse --address option value {v}", false); }
            return null;
        }

        private static int TryParseRetries(string v)
        {
            try
            {
                try
                {
                    // Convert.ToInt32 throws FormatException for text that is not a number and
                    // OverflowException for values beyond Int32. Overflow is reported as out of
                    // range, the same as a valid number outside 0-999. For example, "1000" gives
                    // the range message and "abc" gives the parse message.
                    var parsedRetries = Convert.ToInt32(v);
                    if (parsedRetries >= 0 && parsedRetries <= 999) return parsedRetries;
                }
                catch (OverflowException) { /* Ignored */ }

                Error($"Option --retries value {v} is out of range, allowed range is 0-999", false);
            }
            catch (FormatException) { Error($"Unable to parse --retries option value {v}", false); }
            return 0;
        }

        private static BusSpeed TryParseBusSpeed(string s)
        {
            // The lookup is case-sensitive, so "100khz" is rejected; the suffix must be written
            // "kHz".
            var m = new Dictionary<string, BusSpeed>
            {
                {"100", BusSpeed.Speed100kHz},
                {"100kHz", BusSpeed.Speed100kHz},
                {"400", BusSpeed.Speed400kHz},
                {"400kHz", BusSpeed.Speed400kHz}
            };
            if (!m.ContainsKey(s)) Error($"Unknown speed {s.Pretty()}, valid values are 100kHz and 400kHz");
            return m[s];
        }

        private static PullUpResistorSettings TryParsePullUps(string s)
        {
            var m = new Dictionary<string, PullUpResistor>
            {
                {"open", PullUpResistor.OpenDrain},
                {"1k", PullUpResistor.Ohm1K},
                {"2.2k", PullUpResistor.Ohm2K2},
                {"668", PullUpResistor.Ohm668},
                {"499", PullUpResistor.Ohm499},
                {"333", PullUpResistor.Ohm333},
                {"407", PullUpResistor.Ohm407},
                {"289", PullUpResistor.Ohm289}
            };
            // The valid values are listed from the dictionary keys, so the error text stays in
            // step with the table.
            var validValues = ", ".Join(m.Keys);
            if (!m.ContainsKey(s))
                Error($"Unknown pull-up setting {s.Pretty()}, valid values are {validValues.Pretty()}");

            var res = m[s];
            // One resistor value is used for both Data and Clk, while Alert is always 2.2k. For
            // example, "499" gives Data=Clk=Ohm499 and Alert=Ohm2K2.
            return new PullUpResistorSettings {Alert = PullUpResistor.Ohm2K2, Data = res, Clk = res};
        }

        private static int TryParseAdapterNo(string s)
        {
            // Any Int32 is accepted here, including negative numbers.
            if (!Int32.TryParse(s, out int adapterNo))
                Error("Invalid adapter number");
            return adapterNo;
        }

        private static void ShowVersion()
        {
            Console.WriteLine("smbustool " + GeneratedVersion.CurrentVersion);
            Console.WriteLine("Copyright (C) 2017 Example Devices Ltd.");
            Environment.Exit(1);
        }

        /// <summary>
        /// Never returns: it always terminates the process with code 1, after writing the message
        /// and, by default, the help hint to standard error.
        /// </summary>
        private static void Error(string message, bool showHint = true)
        {
            Console.Error.WriteLine("smbustool: " + message);
            if (showHint) Console.Error.WriteLine("Try `smbustool --help' for more information.");
            Environment.Exit(1);
        }

        /// <summary>
        /// Configures the transport manager for zero retries and no verification read after writes.
        /// </summary>
        private class DefaultSettings : ISettings
        {
            public int PMBusMaxNumberOfRetries => 0;
            public bool PMBusWriteDoVerificationRead => false;
        }
    }
}
