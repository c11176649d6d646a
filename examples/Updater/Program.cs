// Example: check the update feed served by the stand-in (stubs/UpdateFeedServer) and download the updates.
using System;
using System.IO;
using System.Threading;
using Calvalin.E3;
using Calvalin.E3.Model.Library;
using Calvalin.E3.ParameterConfiguration.Interface;
using Calvalin.Util;
using Calvalin.Util.Interfaces;
using Flex.Deployment.Updater;
using UpdateFeedServer;

internal static class Program
{
    private static void Main()
    {
        // The server serves the feed folder next to the executable on a free port, and it is
        // disposed after the updater.
        using (var server = new FeedServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feed"), FeedServer.FreePort()))
        {
            server.Start();
            var services = new ServiceLocator();
            services.Add<IApplicationVersionInformation>(new AppInfo());
            // Registered as IApplicationContext; this one returns no model library.
            services.Add<IApplicationContext>(new AppContext());
            // Point the updater at the stand-in; the installed library is 2.0.0.
            var deployment = services.GetUserSection("deployment");
            deployment.Set("testApplicationUpdateUrl", server.BaseUrl + "/deploymentConfigs.xml");
            // The installed revision is stored as an EVersion in the same user section as the feed
            // URL.
            deployment.Set("docCurrentVersion", EVersion.Parse("2.0.0"));

            using (var updater = new UpdateManager(services, false))
            {
                // One event serves both phases. Each completion handler stores its Error (null on
                // success) and then sets the event. An AutoResetEvent clears itself when a wait is
                // released, so the second WaitOne waits for the download.
                var done = new AutoResetEvent(false);
                Exception error = null;
                updater.UpdateStateChanged += () => Console.WriteLine("update state: " + updater.UpdateState);
                updater.CheckForUpdateCompleted += (s, e) => { error = e.Error; done.Set(); };
                updater.DownloadUpdateCompleted += (s, e) => { error = e.Error; done.Set(); };
                // Prints each file's type and percentage as progress is reported.
                updater.DownloadManager.DownloadFileProgressChanged += (s, e) => Console.WriteLine($"  {e.Type}: {e.ProgressPercentage}%");

                updater.CheckForUpdateAsync();
                // Blocks until the check's completion handler sets the event.
                done.WaitOne();
                Console.WriteLine("progress: " + updater.ProgressState + (error == null ? "" : " - " + error.Message));
                Console.WriteLine(updater.UpdateStateText);

                // UpdateAsync returns at once, so the progress printed next is the state just
                // after the download was started, before the wait.
                updater.UpdateAsync(false);
                Console.WriteLine("progress: " + updater.ProgressState);
                done.WaitOne();
                // The download paths are printed only when no error came back; otherwise the error
                // message is printed in their place.
                Console.WriteLine("progress: " + updater.ProgressState + (error == null
                    ? ", checksums verified: " + updater.AppDownloadPath + ", " + updater.DocDownloadPath
                    : " - " + error.Message));
            }
        }
    }

    /// <summary>The host program's data; settings go to a temporary folder.</summary>
    private class AppInfo : IApplicationVersionInformation
    {
        public string ApplicationName => "UpdaterExample";
        public Uri ApplicationIcon => null;
        public string ProductCode => "";
        public string FileExtension => ".e3";
        public string ApplicationUpdateUrl => "";
        public string FileDialogFilter => "";
        public string ProductName => "Calvalin E3";
        public string ProductNumber => "";
        public EVersion Version => EVersion.Parse("4.9.0");
        public string Copyright => "";
        public string AppDataDir => Path.Combine(Path.GetTempPath(), "UpdaterExample");
        public string UserDataDir => AppDataDir;
        public int EarliestProjectFileVersion => 0;
    }

    /// <summary>No model library is loaded here: the installed revision comes from docCurrentVersion.</summary>
    private class AppContext : IApplicationContext
    {
        public ModelLibrary ModelLibrary => null;
    }
}
