using System;
using System.Threading.Tasks;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3Gui;
using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.E3
{
    /// <summary>
    /// The program's commands that run in the background; each reports on the status bar.
    /// </summary>
    public class CommandCollection
    {
        private readonly ProjectManager _projectManager;
        private readonly ISettings _settings;
        private readonly IStatusBar _statusBar;
        private readonly IPMBusTransportManager _transportManager;

        public CommandCollection(ProjectManager projectManager, ISettings settings, IStatusBar statusBar,
            IPMBusTransportManager transportManager)
        {
            _projectManager = projectManager;
            _settings = settings;
            _statusBar = statusBar;
            _transportManager = transportManager;
            ScanForDeviceAndCreateRails = new AsyncCommand(ScanForDeviceAndCreateRailsAsync);
        }

        /// <summary>
        /// Scans the addresses of the ScanRange setting and adds to the open project a rail for each
        /// device identified; a failure (no adapter, a malformed range) is shown on the status bar.
        /// </summary>
        public AsyncCommand ScanForDeviceAndCreateRails { get; }

        private async Task ScanForDeviceAndCreateRailsAsync()
        {
            _statusBar.Reset();
            _statusBar.Text = "Scanning the PMBus for devices...";
            _statusBar.ShowProgress();
            try
            {
                var addresses = PMBusScanner.ParseScanRange(_settings.ScanRange);
                var devices = await new PMBusScanner(_transportManager, _projectManager.ModelLibrary).ScanAsync(addresses);
                var model = _projectManager.Project.Model;
                using (var transaction = model.Transaction())
                {
                    foreach (var device in devices)
                        ModelApi.CreateRail(model, device.Product, device.Address);
                    transaction.Commit();
                }

                _statusBar.Text = $"Found {devices.Count} device(s)";
            }
            catch (Exception e)
            {
                _statusBar.IsError = true;
                _statusBar.Text = e.Message;
            }
            finally
            {
                _statusBar.HideProgress();
            }
        }

        public class AsyncCommand
        {
            private readonly Func<Task> _run;

            public AsyncCommand(Func<Task> run)
            {
                _run = run;
            }

            public Task RunAsync() => _run();
        }
    }
}
