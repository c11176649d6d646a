/*
 * Starts a separate server executable and connects to it over .NET Remoting IPC, using a port
 * named after the current process id. All remote calls run on a dedicated thread fiber. A timer
 * sends keep-alive calls every three seconds once the connection is up, and EnsureStarted exposes
 * a task completed at that point. A non-zero exit of the server process asks the user whether to
 * restart it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using Calvalin.Cmm;
using Calvalin.LC.Cmm.Interface;
using Calvalin.Util.Fibers;
using Calvalin.Util.Interfaces;

namespace Calvalin.LC
{
    public class LoopCompensatorServer : IDisposable
    {
        private const string ExecutableFileName = "Calvalin.LC.Server.exe";

        private readonly string _portName;
        private readonly IServiceLocator _serviceLocator;
        private readonly ThreadFiber _fiber;
        private readonly Process _lcProcess;
        public bool IsRunning { get; private set; }
        private readonly TaskCompletionSource<object> _isStarted;
        private IActionHolder _actionHolder;
        private readonly Timer _keepAliveTimer;

        public LoopCompensatorServer(IServiceLocator serviceLocator)
        {
            // Including the host's process id gives each host process its own IPC port; the name
            // is also passed to the executable as its argument.
            _portName = "LoopCompensator_" + Process.GetCurrentProcess().Id;
            _serviceLocator = serviceLocator;

            //IpcClientChannel uses synchronous rpc calls which should be run in another thread so we use a thread fiber
            _fiber = new ThreadFiber("LoopCompensatorServerAdapter");
            // Created disabled; Start enables it only after the first successful call to the
            // server.
            _keepAliveTimer = new Timer(3000) { AutoReset = true, Enabled = false };
            _isStarted = new TaskCompletionSource<object>();

            _lcProcess = new Process
            {
                StartInfo = { FileName = GetExecutablePath(), Arguments = _portName, WorkingDirectory = _serviceLocator.Get<IApplicationVersionInformation>().AppDataDir, UseShellExecute = false, CreateNoWindow = true },
                EnableRaisingEvents = true,
            };

            // Exited fires on a thread-pool thread, so the handler is queued onto the fiber to
            // serialise it with remote calls.
            _lcProcess.Exited += (sender, ev) => _fiber.Enqueue(OnLcProcessExited);

            _lcProcess.Start();
            // Connection attempts run on the fiber, after the process has been launched, so the
            // constructor returns without waiting for the server.
            _fiber.Enqueue(Start);
        }

        public void Dispose()
        {
            _keepAliveTimer.Stop();
            _keepAliveTimer.Dispose();

            // ShutDown is requested only from a live process. _actionHolder is still null if no
            // connection ever succeeded, and a RemotingException from a server that is already
            // gone is ignored.
            if (!_lcProcess.HasExited)
            {
                try
                {
                    _actionHolder?.ShutDown();
                }
                catch (RemotingException) { }
            }

            _fiber.Dispose();
        }

        private static string GetExecutablePath()
        {
            // Locates the executable next to this assembly by turning its CodeBase URI into a
            // local path. If GetDirectoryName returns null, the application base directory is used
            // instead.
            var lcDllDir = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            return Path.Combine(lcDllDir ?? AppDomain.CurrentDomain.BaseDirectory, ExecutableFileName);
        }

        private void Start()
        {
            // Up to ten attempts, sleeping 500 ms after each failed one, to give the new process
            // time to open its port.
            for (var i = 0; i < 10; i++)
            {
                try
                {
                    var actionHolder = (IActionHolder)Activator.GetObject(typeof(IActionHolder), @"ipc://" + _portName + @"/ActionHolderRemoteObj");
                    // GetObject only builds a proxy; the first call is what reaches the server.
                    actionHolder.KeepAlive();
                    _actionHolder = actionHolder;
                }
                catch (RemotingException)
                {
                    System.Threading.Thread.Sleep(500);
                    continue;
                }
                break;
            }

            // If every attempt failed, _isStarted is left uncompleted and IsRunning stays false.
            if (_actionHolder == null)
                return;

            _keepAliveTimer.Enabled = true;
            _keepAliveTimer.Elapsed += SendKeepAliveRequestEvent;
            IsRunning = true;
            _isStarted.SetResult(null);
        }

        public Task EnsureStarted()
        {
            return _isStarted.Task;
        }

        public object[] Apply(string methodName, int numArgsOut, params object[] args)
        {
            // Blocks the caller until the fiber has run the remote call and returns the server's
            // result.
            return _fiber.BlockingEnqueue(() => _actionHolder.Apply(methodName, numArgsOut, args));
        }

        public Task<object[]> ApplyAsync(string methodName, int numArgsOut, params object[] args)
        {
            return _fiber.EnqueueAsync(() => _actionHolder.Apply(methodName, numArgsOut, args));
        }

        private void SendKeepAliveRequestEvent(object source, ElapsedEventArgs e)
        {
            // Runs on a timer thread, not the fiber. Failures are swallowed, so a missed
            // keep-alive does not stop the timer.
            if (_lcProcess.HasExited) return;
            try
            {
                _actionHolder.KeepAlive();
            }
            catch (InvalidOperationException) { }
            catch (RemotingException) { }
        }

        private void OnLcProcessExited()
        {
            // Exit code 0 is taken as a normal stop and only clears IsRunning.
            if (_lcProcess.ExitCode == 0)
            {
                IsRunning = false;
                return;
            }

            // The fiber blocks here until the user answers the dialog on the UI fiber.
            var answer = _serviceLocator.Get<ApplicationFibers>().UIFiber.BlockingEnqueue(() => MessageBox.Show(
                _serviceLocator.Get<Window>(), "Unable to run Loop Compensator Server. Do you want to try again?",
                "Loop Compensator Server", MessageBoxButton.YesNo, MessageBoxImage.Error));

            if (answer != MessageBoxResult.Yes)
            {
                IsRunning = false;
                return;
            }

            try
            {
                while (!_lcProcess.HasExited)
                {
                    _lcProcess.Kill();
                    _lcProcess.WaitForExit(1000);
                }

                // Refresh clears cached information from the exited process before the same
                // Process object is started again. If Start reports that no new process was
                // started, exit events are turned off.
                _lcProcess.Refresh();
                if (!_lcProcess.Start())
                    _lcProcess.EnableRaisingEvents = false;
            }
            catch (Exception)
            {
                // Any failure during the kill or restart is rethrown as InvalidOperationException,
                // and the original exception is not kept.
                throw new InvalidOperationException("Unable to run Loop Compensator Server.");
            }
        }
    }
}
