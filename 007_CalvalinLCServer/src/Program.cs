using System;
using System.Dynamic;
using System.Text;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using Calvalin.LC.Server.Util;
using MathWorks.MATLAB.NET.Arrays;

namespace Calvalin.LC.Server
{
    /// <summary>
    /// Hosts ActionHolder over IPC and exits once ShutDown is requested or no heartbeat arrives in
    /// time.
    /// </summary>
    static class Program
    {
        private static IpcServerChannel _ipcCh;

        public static readonly AutoResetEvent HeartBeat = new AutoResetEvent(false);
        public static bool ShutDown;

        static void Main()
        {
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the executable itself, so the channel's port name is args[1]. Without it
            // the process exits with code 1.
            if (args.Length < 2)
            {
                Environment.Exit(1);
            }
            string connectionUri = args[1];

            // Low restricts the types the binary formatter will deserialise from clients.
            var provider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Low };
            _ipcCh = new IpcServerChannel("LCServerChannel", connectionUri, provider);
            // On Mono an IPC channel can't be secured, and starting it again throws (it listens once made). OnProcessExit is
            // not registered there either: stopping the channel aborts its connection threads, which deadlocks the runtime's
            // exit now and then, and the server never ends; the socket file left in the temp folder is harmless.
            var onMono = Type.GetType("Mono.Runtime") != null;
            if (onMono)
                ChannelServices.RegisterChannel(_ipcCh, false);
            else
                ChannelServices.RegisterChannel(_ipcCh, true);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ActionHolder), "ActionHolderRemoteObj", WellKnownObjectMode.Singleton);

            if (!onMono)
                AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;
            if (!onMono)
                _ipcCh.StartListening(null);
            // Each KeepAlive sets the event and restarts the 30-second wait. ShutDown also sets
            // it, so the loop wakes and ends at once.
            do
            {
                // keep-alive timeout
            } while (!ShutDown && HeartBeat.WaitOne(30000));
            Environment.Exit(0);
        }

        private static void OnProcessExit(object sender, EventArgs e)
        {
            if (_ipcCh != null && ChannelServices.RegisteredChannels.Contains(_ipcCh))
            {
                _ipcCh.StopListening(null);
                ChannelServices.UnregisterChannel(_ipcCh);
            }
        }

        private static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Non-Exception objects are not logged, and the runtime terminates as usual.
            if (!(e.ExceptionObject is Exception ex))
                return;

            Log(ex);
            // Exits with -1 after logging so the crash shows in the exit code.
            Environment.Exit(-1);
        }

        private static void Log(Exception e)
        {
            var sb = new StringBuilder();
            sb.AppendLine(e.GetType().Name);
            sb.AppendLine(e.Message);
            sb.AppendLine(e.StackTrace);
            FileLog.Log("lc_error.log", sb.ToString());
        }
    }
}
