using System;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Calvalin.E3.MSI.CustomBA.ViewModel;
using Calvalin.E3.MSI.CustomBA.Views;

namespace Calvalin.E3.MSI.CustomBA
{
    /// <summary>
    /// This class extends the BootstrapperApplication class for replacing the native UI with a custom user interface. 
    /// The BA supports silent and full, and behaves the way as the native wixstdba
    /// </summary>
    public class CustomBootstrapperApp : BootstrapperApplication
    {

        /// <summary>
        /// Set once at the start of Run; the window and the silent path both use it to stop the
        /// message loop.
        /// </summary>
        public static Dispatcher BootstrapperDispatcher { get; private set; }

        protected override void Run()
        {
            BootstrapperDispatcher = Dispatcher.CurrentDispatcher;

            // The first failing status from detect, plan or apply becomes the exit code. These
            // handlers come first, so a failure is recorded before a later handler shuts the
            // dispatcher down.
            int exitCode = 0;
            DetectComplete += (sender, e) => { if (exitCode == 0 && e.Status < 0) exitCode = e.Status; };
            PlanComplete += (sender, e) => { if (exitCode == 0 && e.Status < 0) exitCode = e.Status; };
            ApplyComplete += (sender, e) => { if (exitCode == 0 && e.Status < 0) exitCode = e.Status; };

            Engine.Log(LogLevel.Verbose, $"CustomBA: Display level set to: {Command.Display}");

            // Embedded and None both take the unattended path; any other display level shows the
            // window.
            if (Command.Display != Display.Embedded && Command.Display != Display.None)
            {
                Engine.Log(LogLevel.Verbose, "Launching customBA UX");

                var viewModel = new MainViewModel(this);
                var view = new MainView { DataContext = viewModel };
                // Closing the window is cancelled whenever the view model says so.
                view.Closing += (sender, e) => e.Cancel = viewModel.CancelWindowClosing();
                // Closing the window ends Dispatcher.Run, which lets Run reach Engine.Quit.
                view.Closed += (sender, e) => BootstrapperDispatcher.InvokeShutdown();
                view.Show();
            }
            else
            {
                // No reference is kept; the event handlers it attaches keep it alive and drive the
                // whole sequence.
                new SilentInstaller(this);
            }

            // Called after the handlers are attached so no detect event is missed.
            Engine.Detect();

            try
            {
                Dispatcher.Run();
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Verbose, ex.ToString());
                if (exitCode == 0)
                {
                    exitCode = System.Runtime.InteropServices.Marshal.GetHRForException(ex);
                }
                throw;
            }
            finally
            {
                // Runs on both normal and failed exits, reporting the recorded exit code to the
                // engine.
                Engine.Quit(exitCode);
            }
        }
    }

}
