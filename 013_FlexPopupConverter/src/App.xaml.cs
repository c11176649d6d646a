/*
 * Makes a per-user folder under the local application-data directory and sets it as the working
 * directory when the App type is first initialised. It also installs a process-wide handler that
 * appends any unhandled exception's type, message and stack trace to a log file there, then ends
 * the process with exit code -1.
 */
namespace Flex.PopupConverter
{
    using System;
    using System.IO;
    using System.Text;

    using Properties;

    /// <summary>
    /// Interaction logic for App.xaml.
    /// </summary>
    public partial class App
    {
        static App()
        {
            Directory.CreateDirectory(AppDataDir);
            // After this call, relative paths resolve inside this folder, including the error log
            // file name that Log(Exception) passes.
            Directory.SetCurrentDirectory(AppDataDir);
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;
        }

        private static string AppDataDir => 
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Northwind",
                "Northwind Power Designer");

        private static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Objects thrown that are not Exception instances are not logged, and this handler
            // does not exit the process for them.
            if (!(e.ExceptionObject is Exception exception))
            {
                return;
            }

            Log(exception);
            Environment.Exit(-1);
        }

        private static void Log(string fileName, string msg)
        {
            // Write failures are swallowed so that logging inside the crash handler cannot raise a
            // second exception before Environment.Exit.
            try
            {
                using (var writer = File.AppendText(fileName))
                {
                    // Each entry starts with a header that holds the UTC time in universal
                    // sortable form, so appended entries stay separable.
                    writer.WriteLine("=== {0:u}", DateTime.UtcNow);
                    writer.Write(msg);
                }
            }
            catch
            {
            }
        }

        private static void Log(Exception e)
        {
            var msg = new StringBuilder();
            msg.AppendLine(e.GetType().Name);
            msg.AppendLine(e.Message);
            msg.AppendLine(e.StackTrace);
            Log("nc_error.log", msg.ToString());
        }
    }
}
