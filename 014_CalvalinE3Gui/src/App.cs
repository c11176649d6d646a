/*
 * Sets up and runs a WPF application with a splash screen, an en-US element language, invariant
 * thread culture, and a one-time migration of user settings from an earlier install. Main shows
 * the splash screen, then builds and runs the app. OnStartup attaches two unhandled-exception
 * handlers that log to errors.log and show an error dialog owned by the window captured at first
 * activation. Dispatcher exceptions are marked handled, and the app exits with code 1 when no
 * active window remains.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;
using C = System.Configuration;
using Calvalin.E3;
using Calvalin.E3Gui.Properties;
using Calvalin.Util;
using Calvalin.Util.Interfaces;

namespace Calvalin.E3Gui
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        // keep track of which window was opened when splash screen disappeared
        private Window _shownWindow;

        /// <summary>
        /// Assigned once in the static constructor, before FileLog reads its AppDataDir.
        /// </summary>
        public static IApplicationVersionInformation ApplicationVersionInformation { get; private set; }

        static App()
        {
            ApplicationVersionInformation = new ApplicationVersionInformation();
            // Set here so that any later Log call writes into the application's data directory.
            FileLog.AppDataDir = ApplicationVersionInformation.AppDataDir;
            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage("en-US")));

            //Makes sure the application is using the same culture as C++ client
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            // Acts only while Settings.Default.UpgradeRequired is true.
            TryUpgradeFromPreviousVersion();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            Current.DispatcherUnhandledException += AppDispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;
            base.OnStartup(e);
            Current.Activated += CurrentOnActivated;
        }

        private void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            // ExceptionObject is not always an Exception; such objects are neither logged nor
            // shown.
            if (exception == null)
            {
                return;
            }

            Log(exception);

            UnhandledExceptionDialog.ShowUnhandledException(_shownWindow, exception.GetType().Name, exception.Message, exception.StackTrace);
        }

        private void AppDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // GetBaseException returns the innermost exception, so wrappers around the real error
            // are skipped.
            var exc = e.Exception.GetBaseException();

            Log(exc);

            UnhandledExceptionDialog.ShowUnhandledException(_shownWindow, exc.GetType().Name, exc.Message, exc.StackTrace);
            // Marking it handled stops the dispatcher from terminating the process outright.
            e.Handled = true;

            // An error raised before any window was activated, or while the captured window is
            // inactive, ends the app with exit code 1.
            if (_shownWindow == null || !_shownWindow.IsActive)
            {
                Shutdown(1);
            }
        }

        private static void TryUpgradeFromPreviousVersion()
        {
            if (!Settings.Default.UpgradeRequired)
            {
                return;
            }

            try
            {
                Settings.Default.Upgrade();
                // Clearing the flag after Upgrade makes the migration run once; IsFirstRun marks
                // the migrated session.
                Settings.Default.UpgradeRequired = false;
                Settings.Default.IsFirstRun = true;
                Settings.Default.Save();
            }
            catch (C.ConfigurationErrorsException)
            {
                // When no settings file exists (empty git-synced configuration) the upgrade script will fail.
            }
        }

        private void CurrentOnActivated(object sender, EventArgs eventArgs)
        {
            _shownWindow = Current.MainWindow;
            // Unsubscribing keeps _shownWindow fixed to the first activated main window.
            Current.Activated -= CurrentOnActivated;
        }

        private static void Log(Exception e)
        {
            var message = new StringBuilder();
            message.AppendLine(e.GetType().Name);
            message.AppendLine(e.Message);
            message.AppendLine(e.StackTrace);
            FileLog.Log("errors.log", message.ToString());
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [STAThread]
        [DebuggerNonUserCode]
        public static void Main()
        {
            var splashScreen = new SplashScreen("resources/splash_800x600.png");
            // Passing true lets the splash screen close itself once the application has loaded.
            splashScreen.Show(true);
            var app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
