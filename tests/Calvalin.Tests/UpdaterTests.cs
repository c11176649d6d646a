/*
 * Tests the update manager end to end against a local HTTP feed server whose files live in a
 * per-test temp folder. Each test first writes a feed.xml with WriteFeed, whose releases carry
 * random payloads. It then builds an UpdateManager from a ServiceLocator, runs Check, and for
 * download tests runs Download, asserting on events, states, downloaded bytes and the persisted
 * user settings. The random payloads and checksums recorded by Release let assertions compare
 * downloaded files byte for byte, and let Dispose remove the temp downloads. The project manager
 * and application context are held in fields so that several manager instances within one test
 * share them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Xml;
using Calvalin.E3;
using Calvalin.E3.Model.Library;
using Calvalin.E3.ParameterConfiguration.Interface;
using Calvalin.E3.Views.Monitoring;
using Calvalin.Util;
using Calvalin.Util.Interfaces;
using Flex.Deployment.Updater;
using Flex.Deployment.Updater.Enums;
using UpdateFeedServer;
using Xunit;

namespace Calvalin.Tests
{
    /// <summary>
    /// The updater against the update-feed stand-in on 127.0.0.1; user settings go to a temp folder.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance, so user settings, the served feed and its payloads never
        /// collide between tests; Dispose deletes it recursively.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "UpdaterTests-" + Guid.NewGuid().ToString("N"));
        private readonly FeedServer _server;
        /// <summary>
        /// Every checksum written into the feed, including overridden ones, so Dispose can find the
        /// downloads, which are named after the checksum.
        /// </summary>
        private readonly List<string> _checksums = new List<string>();
        /// <summary>
        /// Kept in fields and handed to every ServiceLocator, so a second manager built later in a
        /// test sees the same library and can record the same opened project.
        /// </summary>
        private readonly ProjectManager _projects = new ProjectManager();
        private readonly AppContext _context = new AppContext();

        public UpdaterTests()
        {
            // The feed folder must exist before the server starts serving it; FreePort supplies
            // the port the server listens on.
            Directory.CreateDirectory(Path.Combine(_dir, "feed"));
            _server = new FeedServer(Path.Combine(_dir, "feed"), FeedServer.FreePort());
            _server.Start();
        }

        public void Dispose()
        {
            // The server is stopped before files are deleted, and temp downloads named
            // "<checksum>.<ext>" are removed before the test folder itself.
            _server.Dispose();
            foreach (var checksum in _checksums)
                foreach (var file in Directory.GetFiles(Path.GetTempPath(), checksum + ".*"))
                    File.Delete(file);
            Directory.Delete(_dir, true);
        }

        // ---- feed and services ----

        private readonly Dictionary<string, byte[]> _payloads = new Dictionary<string, byte[]>();

        /// <summary>
        /// Writes a random payload of the given size to the feed folder and returns the XML for one
        /// release. The checksum is the uppercase hex of its SHA-256 unless one is passed in: 32
        /// hash bytes give 64 characters. The doubled braces leave a literal "{server}" in the URL,
        /// so Release("2.1.0", "doc-2.1.0.zip") yields "{server}/doc-2.1.0.zip".
        /// </summary>
        private string Release(string version, string file, int size = 1000, string extra = "", string checksum = null)
        {
            var bytes = new byte[size];
            new Random().NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(_dir, "feed", file), _payloads[file] = bytes);
            using (var sha = SHA256.Create())
                _checksums.Add(checksum = checksum ?? string.Concat(sha.ComputeHash(bytes).Select(b => b.ToString("X2"))));
            return $"<release version='{version}'><releaseInfo><version>{version}</version><updateUrl>{{server}}/{file}</updateUrl>" +
                   $"<downloadSize>{size}</downloadSize><whatsNew>notes {version}</whatsNew><checksum hashingAlgorithm='SHA256'>{checksum}</checksum>{extra}</releaseInfo></release>";
        }

        /// <summary>
        /// App 4.9.0 (compatible library 2.0.1), optionally app 4.10.0 (library 2.1.0, integrated 2.0.0).
        /// </summary>
        private void WriteFeed(bool withAppUpdate, int size = 1000, string docChecksum = null)
        {
            // Turns on the licence agreement in the installer arguments; the first check test
            // asserts that this flag comes back on the app update.
            var licence = "<installerArgs><showLicenseAgreement>true</showLicenseAgreement><installPulsControl>false</installPulsControl></installerArgs>";
            // Puts app releases under configuration FPD and library releases under PDF. App 4.9.0
            // is always 10 bytes, which the bad-feed test relies on. Only the compatible library
            // 2.0.1 takes docChecksum, so a wrong checksum affects just that download.
            var feed = "<deploymentConfigs><publishTimeStamp>2026-01-15T10:00:00Z</publishTimeStamp><configurations>" +
                       "<configuration id='FPD'><releases>" + Release("4.9.0", "app-4.9.0.exe", 10, "<latestCompatibleVersion>2.0.1</latestCompatibleVersion>") +
                       (withAppUpdate ? Release("4.10.0", "app-4.10.0.exe", size, licence + "<integratedVersion>2.0.0</integratedVersion><latestCompatibleVersion>2.1.0</latestCompatibleVersion>") : "") +
                       "</releases></configuration><configuration id='PDF'><releases>" + Release("2.0.1", "doc-2.0.1.zip", size, "", docChecksum) +
                       Release("2.1.0", "doc-2.1.0.zip", size) + "</releases></configuration></configurations></deploymentConfigs>";
            File.WriteAllText(Path.Combine(_dir, "feed", "feed.xml"), feed);
        }

        private ServiceLocator Services(string version = "4.9.0")
        {
            // Registers the version, context and project services the update manager and
            // DeploymentUserConfiguration resolve; AppInfo points the user data folder at the temp
            // folder.
            var services = new ServiceLocator();
            services.Add<IApplicationVersionInformation>(new AppInfo(_dir, version));
            services.Add<IApplicationContext>(_context);
            services.Add<IProjectManager>(_projects);
            return services;
        }

        private UpdateManager Manager(string version = "4.9.0", string docCurrentVersion = "2.0.0")
        {
            var services = Services(version);
            var deployment = services.GetUserSection("deployment");
            // The feed URL and the current library version are written into the deployment user
            // section before the UpdateManager is constructed.
            deployment.Set("testApplicationUpdateUrl", _server.BaseUrl + "/feed.xml");
            deployment.Set("docCurrentVersion", EVersion.Parse(docCurrentVersion));
            return new UpdateManager(services, false);
        }

        private static async Task<T> Within<T>(TaskCompletionSource<T> tcs)
        {
            // Fails after 20 seconds instead of hanging if the completion event never arrives;
            // once this assertion passes, Result does not block.
            Assert.Same(tcs.Task, await Task.WhenAny(tcs.Task, Task.Delay(20000)));
            return tcs.Task.Result;
        }

        private static Task<CheckForUpdateCompletedEventArgs> Check(UpdateManager um)
        {
            var tcs = new TaskCompletionSource<CheckForUpdateCompletedEventArgs>();
            // Subscribes before starting, so a completion raised quickly on another thread is not
            // lost; TrySetResult ignores any later event.
            um.CheckForUpdateCompleted += (s, e) => tcs.TrySetResult(e);
            um.CheckForUpdateAsync();
            return Within(tcs);
        }

        private static Task<AsyncCompletedEventArgs> Download(UpdateManager um, bool docOnly, Action afterStart = null)
        {
            var tcs = new TaskCompletionSource<AsyncCompletedEventArgs>();
            um.DownloadUpdateCompleted += (s, e) => tcs.TrySetResult(e);
            um.UpdateAsync(docOnly);
            // Runs after UpdateAsync has started and before waiting, so a pause or cancel reaches
            // a download that is already in progress.
            afterStart?.Invoke();
            return Within(tcs);
        }

        // ---- checking ----

        [Fact]
        public async Task CheckFindsAppAndDocUpdatesAndKeepsThemForTheNextStart()
        {
            WriteFeed(withAppUpdate: true);
            using (var um = Manager())
            {
                var changes = 0;
                // Counts UpdateStateChanged events; one check that finds updates must raise
                // exactly one.
                um.UpdateStateChanged += () => changes++;
                var e = await Check(um);
                Assert.Null(e.Error);
                Assert.True(e.Result.IsAppUpdateAvailable());
                Assert.Equal(EVersion.Parse("4.10.0"), e.Result.GetAppUpdatedVersion());
                Assert.Equal(EVersion.Parse("2.1.0"), e.Result.GetDocUpdatedVersion());
                Assert.Equal(EVersion.Parse("2.0.1"), e.Result.GetDocCompatibleUpdatedVersion());
                Assert.True(e.Result.First(u => u.Type == ReleaseType.App).InstallerArgs.ShowLicenseAgreement);
                Assert.Equal(UpdateState.UpdateAllAvailable, um.UpdateState);
                // With an app update available, the indicator is MajorError, while a library-only
                // update gives MinorError in the next test.
                Assert.Equal(Status.MajorError, um.IndicatorUpdateState);
                Assert.Equal(1, changes);
            }
            // A new start reads what the check stored.
            var after = new DeploymentUserConfiguration(Services());
            Assert.Equal(EVersion.Parse("4.10.0"), after.AppUpdateVersion);
            Assert.Equal(UpdateState.UpdateAllAvailable, after.UpdateState);
            Assert.True(after.LastDateOfUpdateCheck > DateTime.UtcNow.AddMinutes(-5));
        }

        /// <summary>
        /// Without an app update, only compatible library 2.0.1 counts: current 2.0.0 is older and
        /// yields UpdateDocAvailable with MinorError, while current 2.0.1 is equal and yields
        /// Unavailable with Ok.
        /// </summary>
        [Theory]
        [InlineData("2.0.0", UpdateState.UpdateDocAvailable, Status.MinorError)]
        [InlineData("2.0.1", UpdateState.Unavailable, Status.Ok)]
        public async Task CheckWithoutAppUpdateOffersOnlyTheCompatibleLibrary(string docCurrent, UpdateState state, Status status)
        {
            WriteFeed(withAppUpdate: false);
            using (var um = Manager(docCurrentVersion: docCurrent))
            {
                var e = await Check(um);
                Assert.Null(e.Error);
                Assert.False(e.Result.IsAppUpdateAvailable());
                Assert.Equal(state, um.UpdateState);
                Assert.Equal(status, um.IndicatorUpdateState);
            }
        }

        /// <summary>
        /// A "-dev" running version makes the check fail with InvalidOperationException; otherwise
        /// the feed is corrupted so that it fails to parse.
        /// </summary>
        [Theory]
        [InlineData("4.9.0-dev", false, typeof(InvalidOperationException))]
        [InlineData("4.9.0", true, typeof(XmlException))]
        public async Task CheckRefusesDevelopmentBuildsAndFeedsFailingTheSchema(string version, bool badFeed, Type error)
        {
            WriteFeed(withAppUpdate: true);
            if (badFeed)
            {
                var path = Path.Combine(_dir, "feed", "feed.xml");
                // Only app 4.9.0 has a download size of 10, so this replacement breaks exactly one
                // element by turning its numeric size into text.
                File.WriteAllText(path, File.ReadAllText(path).Replace("<downloadSize>10<", "<downloadSize>ten<"));
            }
            using (var um = Manager(version))
            {
                var e = await Check(um);
                Assert.IsType(error, e.Error);
            }
        }

        // ---- downloading ----

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task DownloadsWhatTheCheckOfferedAndVerifiesIt(bool appUpdate)
        {
            WriteFeed(appUpdate);
            using (var um = Manager())
            {
                await Check(um);
                var progress = new List<object>();
                // Records only releases that reach 100 percent, under a lock because progress may
                // be raised on other threads; the expected order is library before app.
                um.DownloadManager.DownloadFileProgressChanged += (s, a) => { lock (progress) if (a.ProgressPercentage == 100) progress.Add(a.Type); };
                var e = await Download(um, !appUpdate);
                Assert.Null(e.Error);
                if (appUpdate)
                {
                    Assert.Equal(UpdateProgressState.AppAndDocDownloading, um.ProgressState);
                    Assert.Equal(_payloads["app-4.10.0.exe"], File.ReadAllBytes(um.AppDownloadPath));
                    Assert.Equal(_payloads["doc-2.1.0.zip"], File.ReadAllBytes(um.DocDownloadPath));
                    Assert.Equal(new object[] { ReleaseType.Doc, ReleaseType.App }, progress);
                    // After an app download, the configuration is set to import product
                    // definitions from the downloaded library on the next start.
                    Assert.True(um.UserConfiguration.ImportProductDefinitions);
                    Assert.Equal(um.DocDownloadPath, um.UserConfiguration.DocDownloadPath);
                }
                else
                {
                    Assert.Equal(UpdateProgressState.DocDownloading, um.ProgressState);
                    Assert.Equal(_payloads["doc-2.0.1.zip"], File.ReadAllBytes(um.DocCompatibleDownloadPath));
                    Assert.Equal(new object[] { ReleaseType.DocCompatible }, progress);
                }
            }
        }

        [Fact]
        public async Task PausedDownloadWaitsUntilResumed()
        {
            // 300000 bytes keeps the download running long enough to pause it right after it
            // starts.
            WriteFeed(withAppUpdate: false, size: 300000);
            using (var um = Manager())
            {
                await Check(um);
                var download = Download(um, true, um.PauseUpdateAsync);
                await Task.Delay(500);
                Assert.False(download.IsCompleted);
                Assert.True(um.IsUpdatePaused);
                // While paused, the file on disk is still shorter than the full payload.
                Assert.True(new FileInfo(um.DocCompatibleDownloadPath).Length < 300000);
                um.ResumeUpdateAsync();
                Assert.Null((await download).Error);
                Assert.Equal(_payloads["doc-2.0.1.zip"], File.ReadAllBytes(um.DocCompatibleDownloadPath));
            }
        }

        [Fact]
        public async Task CancelEndsAPausedDownload()
        {
            WriteFeed(withAppUpdate: false, size: 300000);
            using (var um = Manager())
            {
                await Check(um);
                // A project path is set so the test can show that cancelling clears it.
                um.UserConfiguration.ProjectPath = "project.e3";
                var e = await Download(um, true, () => { um.PauseUpdateAsync(); um.CancelAsync(); });
                Assert.True(e.Cancelled);
                Assert.Null(um.UserConfiguration.ProjectPath);
            }
        }

        [Fact]
        public async Task ChecksumMismatchFailsAndDeletesTheFile()
        {
            // Sixty-four 'A' characters have the length of a SHA-256 hex string but cannot match
            // the random payload, so the download fails verification.
            WriteFeed(withAppUpdate: false, docChecksum: new string('A', 64));
            using (var um = Manager())
            {
                await Check(um);
                var e = await Download(um, true);
                Assert.IsType<CryptographicException>(e.Error);
                Assert.Equal(UpdateProgressState.Failed, um.ProgressState);
                Assert.False(File.Exists(um.DocCompatibleDownloadPath));
            }
        }

        /// <summary>
        /// A partial file left by an earlier run is completed: appended after a 206, rewritten after a
        /// 200 from a server that ignores the range, and taken as complete after a 416.
        /// </summary>
        [Theory]
        [InlineData(true, 400)]
        [InlineData(false, 400)]
        [InlineData(true, 1000)]
        public async Task PartialDownloadIsCompletedOnTheNextRun(bool honourRange, int present)
        {
            // Payload is 1000 bytes. With 400 present and the range honoured, the remaining 600
            // bytes are appended. With the range ignored, the full 1000 bytes replace the file.
            // With 1000 present, the server answers 416 and the file is kept as it is.
            WriteFeed(withAppUpdate: false);
            _server.HonourRange = honourRange;
            using (var um = Manager())
            {
                var check = await Check(um);
                var info = check.Result.First(u => u.Type == ReleaseType.DocCompatible);
                // Downloads land in the temp folder as "<checksum>.zip", so the partial file is
                // placed exactly where the manager will look for it.
                var path = Path.Combine(Path.GetTempPath(), info.Checksum.Value + ".zip");
                File.WriteAllBytes(path, _payloads["doc-2.0.1.zip"].Take(present).ToArray());
                Assert.Null((await Download(um, true)).Error);
                Assert.Equal(_payloads["doc-2.0.1.zip"], File.ReadAllBytes(path));
            }
        }

        // ---- after the restart ----

        [Theory]
        [InlineData("4.9.0", true)]
        [InlineData("4.10.0", false)]
        public void FinalizeAfterRestartImportsAndReopensOnlyWhenTheUpdateWasInstalled(string recordedFor, bool installed)
        {
            var project = Path.Combine(_dir, "project.e3");
            var package = Path.Combine(_dir, "ProductDefinitions.zip");
            File.WriteAllText(project, "");
            // Copies the product definitions package from the test data folder, three levels above
            // the test binaries.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../Data/Updater/ProductDefinitions.zip"), package);
            // Disposing this manager leaves the recorded settings for the manager created below,
            // which plays the restarted application.
            using (var before = Manager())
            {
                // The restarted manager runs as 4.9.0: a record for 4.9.0 counts as installed,
                // while a record for 4.10.0 means the update never took effect.
                before.UserConfiguration.AppUpdateVersion = EVersion.Parse(recordedFor);
                before.UserConfiguration.ImportProductDefinitions = true;
                before.UserConfiguration.DocDownloadPath = package;
                before.UserConfiguration.ProjectPath = project;
                before.UserConfiguration.IsFirstRun = true;
            }
            // The model library must be set before finalizing, since the import unpacks the
            // package into its files folder.
            _context.ModelLibrary = new ModelLibrary(Path.Combine(_dir, "library"));
            using (var after = new UpdateManager(Services(), false))
            {
                after.FinalizeAfterUpdating();
                Assert.Equal(installed, File.Exists(Path.Combine(_dir, "library/files/ProductDefinitions/definitions/readme.txt")));
                Assert.Equal(installed ? project : null, _projects.Opened);
                // First-run and project path are cleared whether or not the update was installed;
                // only import, reopening and the Unavailable state depend on it.
                Assert.False(after.UserConfiguration.IsFirstRun);
                Assert.Null(after.UserConfiguration.ProjectPath);
                Assert.Equal(installed, after.UpdateState == UpdateState.Unavailable);
            }
        }

        /// <summary>
        /// Reports the fixed version under test and sends both data folders to the test folder, so
        /// persisted user settings stay inside it.
        /// </summary>
        private class AppInfo : IApplicationVersionInformation
        {
            private readonly string _dir;
            public AppInfo(string dir, string version) { _dir = dir; Version = EVersion.Parse(version); }
            public string ApplicationName => "UpdaterTests";
            public Uri ApplicationIcon => null;
            public string ProductCode => "";
            public string FileExtension => ".e3";
            public string ApplicationUpdateUrl => "http://127.0.0.1:1/unused";
            public string FileDialogFilter => "";
            public string ProductName => "Calvalin E3";
            public string ProductNumber => "";
            public EVersion Version { get; }
            public string Copyright => "";
            public string AppDataDir => _dir;
            public string UserDataDir => _dir;
            public int EarliestProjectFileVersion => 0;
        }

        private class AppContext : IApplicationContext
        {
            public ModelLibrary ModelLibrary { get; set; }
        }

        /// <summary>
        /// Records the last path passed to DoOpenProject, so tests can tell whether finalizing
        /// reopened the project.
        /// </summary>
        private class ProjectManager : IProjectManager
        {
            public string Opened;
            public void DoOpenProject(string projectPath) => Opened = projectPath;
            public void SaveProject() { }
        }
    }
}
