/*
 * Exercises the project manager, the board scan, the scan-range parser and the recent projects
 * list against real files in a temporary folder. xUnit builds a new instance for each test, so
 * each test gets its own folder and its own XDG_DATA_HOME, and recent projects written by one test
 * are never seen by another. The scan tests drive a simulated SMBus adapter by setting
 * SAA_SIM_ADAPTERS and SAA_SIM_REGISTERS before the transport is built. Dispose puts XDG_DATA_HOME
 * back and deletes the folder with everything written into it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Calvalin.E3;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3Gui;
using Calvalin.PMBus.Transport;
using Calvalin.Util;
using Calvalin.Util.Interfaces;
using Xunit;

namespace Calvalin.Tests
{
    /// <summary>
    /// The main program's jobs that run without WPF: new from board (the scan), new/save/open of a
    /// project file, the recent projects list, and its mended slips. The program's AppDataDir is
    /// pointed at a fresh folder through XDG_DATA_HOME (Mono's LocalApplicationData).
    /// </summary>
    public class GuiTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance, so no two tests share a folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "GuiTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved before the constructor overrides it; if it was unset this is null, and restoring
        /// null removes the variable again.
        /// </summary>
        private readonly string _oldXdgDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly ServiceLocator _serviceLocator = new ServiceLocator();

        public GuiTests()
        {
            Directory.CreateDirectory(_dir);
            // Set in the constructor, so it is in place before any object below reads the data
            // directory, including the version information registered next.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(_dir, "data"));
            // Every RecentProjects and ProjectManager in these tests is built from this one
            // locator.
            _serviceLocator.Add<IApplicationVersionInformation>(new ApplicationVersionInformation());
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _oldXdgDataHome);
            // Recursive, so the library, the data folder, the register file and saved projects all
            // go with it.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Keeps only Text and IsError, so a test can check whether a command reported an error.
        /// The progress calls do nothing, and Reset clears IsError but leaves Text.
        /// </summary>
        private class StatusBar : IStatusBar
        {
            public string Text { get; set; }
            public bool IsError { get; set; }
            public void Reset() => IsError = false;
            public void SetIndeterminate() { }
            public void SetProgress(double percent) { }
            public void ShowProgress() { }
            public void HideProgress() { }
        }

        /// <summary>
        /// The default range leaves out 0x0C.
        /// </summary>
        private class Settings : ISettings
        {
            public string ScanRange { get; set; } = "0x01-0x0B,0x0D-0x7f";
        }

        /// <summary>
        /// The save-path function returns savePath each time the manager asks for a file to save
        /// to; null stands for no file chosen.
        /// </summary>
        private ProjectManager MakeProjectManager(string savePath = null)
        {
            var library = ProjectManager.LoadModelLibrary(Path.Combine(_dir, "library"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProductDefinitions"));
            return new ProjectManager(_serviceLocator, library, new RecentProjects(_serviceLocator), () => savePath);
        }

        /// <summary> "New from board" on a simulated adapter whose buses hold the given devices and registers. </summary>
        private async Task<(ProjectManager, StatusBar)> NewFromBoard(string adapters, string registers, string scanRange = "0x01-0x0B,0x0D-0x7f")
        {
            // The same file is rewritten on each call, so the second scan in a test replaces the
            // registers of the first.
            var registerFile = Path.Combine(_dir, "registers.txt");
            File.WriteAllText(registerFile, registers);
            // Both variables are set before the transport manager is created and the scan runs,
            // because the simulated bus reads them when it is constructed.
            Environment.SetEnvironmentVariable("SAA_SIM_ADAPTERS", adapters);
            Environment.SetEnvironmentVariable("SAA_SIM_REGISTERS", registerFile);
            var projectManager = MakeProjectManager();
            var statusBar = new StatusBar();
            projectManager.NewProject();
            using (var transportManager = new PMBusTransportManager(new TransportSettings(), new TISMBusTransportFactory()))
            {
                var commands = new CommandCollection(projectManager, new Settings { ScanRange = scanRange }, statusBar, transportManager);
                // Awaited inside the using block, so the transport is not disposed until the scan
                // has finished; the project manager outlives it.
                await commands.ScanForDeviceAndCreateRails.RunAsync();
            }
            return (projectManager, statusBar);
        }

        // MFR_MODEL (9A) "CALV-POL-20A" and MFR_REVISION (9B) "A" as block reads answer them: count, then the bytes.
        private const string CalvPol20AAt12 = "1 12 9A 0C43414C562D504F4C2D323041\n1 12 9B 0141\n";

        [Fact]
        public async Task NewFromBoardCreatesARailForEachDeviceIdentified()
        {
            // Adapter 1 holds devices at 0x12 and 0x20, but only 0x12 has registers. 0x20 answers
            // its block reads with a zero count, so it yields an empty model and no rail; exactly
            // one rail group results.
            var (projectManager, statusBar) = await NewFromBoard("1:12,20", CalvPol20AAt12);

            var railGroup = Assert.Single(projectManager.Project.Model.RailGroups);
            Assert.Equal("CALV-POL-20A", railGroup.Product.DeviceID);
            Assert.Single(railGroup.Rails);
            Assert.Equal((byte)0x12, railGroup.Devices.Single().Address.Value);
            Assert.False(statusBar.IsError);
        }

        [Fact]
        public async Task NewFromBoardOnAnEmptyBusCreatesNoRails()
        {
            // "1:" gives adapter 1 with no devices, so every scanned address NACKs and the scan
            // finds nothing, without an error.
            var (projectManager, statusBar) = await NewFromBoard("1:", "");

            Assert.Empty(projectManager.Project.Model.RailGroups);
            Assert.False(statusBar.IsError);
        }

        [Fact]
        public async Task NewFromBoardWithoutAnAdapterOrWithAMalformedScanRangeShowsAnErrorAndCreatesNoRails()
        {
            // An empty adapter list means no adapter is found. The second scan has a device at
            // 0x12 but a range with no end, so both must fail.
            var (noAdapter, noAdapterStatus) = await NewFromBoard("", "");
            var (malformed, malformedStatus) = await NewFromBoard("1:12", CalvPol20AAt12, "0x12-");

            Assert.Empty(noAdapter.Project.Model.RailGroups);
            Assert.True(noAdapterStatus.IsError);
            Assert.Empty(malformed.Project.Model.RailGroups);
            Assert.True(malformedStatus.IsError);
        }

        [Fact]
        public void ScanRangeListsTheAddressesOfItsRanges()
        {
            // 0x01-0x0B is 11 addresses and 0x0D-0x7F is 115, giving 126.
            var addresses = PMBusScanner.ParseScanRange("0x01-0x0B,0x0D-0x7f");

            Assert.Equal(126, addresses.Count);
            Assert.DoesNotContain((byte)0x0C, addresses);
            // Single addresses and ranges can be mixed, spaces after commas are accepted, and the
            // addresses come back in order.
            Assert.Equal(new byte[] { 0x10, 0x20, 0x21 }, PMBusScanner.ParseScanRange("0x10, 0x20-0x21"));
        }

        /// <summary>
        /// The cases are: empty, a number without 0x, three bounds, a reversed range, an end past
        /// 0x7F, non-hex digits, and a value wider than a byte.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("12")]
        [InlineData("0x01-0x02-0x03")]
        [InlineData("0x20-0x10")]
        [InlineData("0x01-0x80")]
        [InlineData("0xZZ")]
        [InlineData("0x100")]
        public void MalformedScanRangesAreRefused(string scanRange)
        {
            Assert.ThrowsAny<Exception>(() => PMBusScanner.ParseScanRange(scanRange));
        }

        [Fact]
        public void ProjectSavedOpensAgainWithItsRails()
        {
            var path = Path.Combine(_dir, "board.epd");
            var projectManager = MakeProjectManager(path);
            projectManager.NewProject();
            var model = projectManager.Project.Model;
            using (var transaction = model.Transaction())
            {
                // Single asserts that the library holds exactly one latest product; committing the
                // transaction is what makes HasChanges true.
                ModelApi.CreateRail(model, projectManager.ModelLibrary.GetProduct(projectManager.ModelLibrary.GetLatestProductInfos().Single()), 0x12);
                transaction.Commit();
            }
            Assert.True(projectManager.Project.HasChanges);

            // Saves to the path returned by the save-path function. The reopening manager has no
            // save path, so opening needs none.
            projectManager.SaveProject();
            var reopened = MakeProjectManager();
            reopened.DoOpenProject(path);

            Assert.False(projectManager.Project.HasChanges);
            Assert.Equal(path, reopened.Project.ProjectPath);
            Assert.False(reopened.Project.HasChanges);
            var railGroup = Assert.Single(reopened.Project.Model.RailGroups);
            Assert.Equal("CALV-POL-20A", railGroup.Product.DeviceID);
            Assert.Equal((byte)0x12, railGroup.Devices.Single().Address.Value);
            // A fresh RecentProjects reads what was persisted, showing that opening put the path
            // at the front of the list.
            Assert.Equal(path, new RecentProjects(_serviceLocator).Projects.First().Path);
            // Opening registers the project in the shared locator as the current IProject.
            Assert.Same(reopened.Project, _serviceLocator.Get<Calvalin.Cmm.Interface.Interfaces.IProject>());
        }

        [Fact]
        public void SavingANewProjectWithoutAChosenFileSavesNothing()
        {
            var projectManager = MakeProjectManager(savePath: null);
            projectManager.NewProject();

            // With no file chosen, saving leaves ProjectPath null and adds nothing to the recent
            // list.
            projectManager.SaveProject();

            Assert.Null(projectManager.Project.ProjectPath);
            Assert.Empty(new RecentProjects(_serviceLocator).Projects);
        }

        [Fact]
        public void RecentProjectsKeepsTheNewestFiveAndMovesAReopenedOneToTheFront()
        {
            var recent = new RecentProjects(_serviceLocator);
            foreach (var name in new[] { "a", "b", "c", "d", "e", "f" })
                recent.Add("/p/" + name + ".epd");
            recent.Add("/p/c.epd");

            // Adding a through f keeps the five newest, f e d c b, and drops a. Re-adding c moves
            // it to the front: c f e d b. The second assert reloads the list to show it was
            // persisted.
            Assert.Equal(new[] { "c", "f", "e", "d", "b" }, recent.Projects.Select(p => p.Name));
            Assert.Equal(new[] { "c", "f", "e", "d", "b" }, new RecentProjects(_serviceLocator).Projects.Select(p => p.Name));
        }

        [Fact]
        public void RecentProjectsRemoveAndClearArePersisted()
        {
            var recent = new RecentProjects(_serviceLocator);
            recent.Add("/p/a.epd");
            recent.Add("/p/b.epd");

            // First is b, the newest, so only a remains.
            recent.Remove(recent.Projects.First());
            Assert.Equal(new[] { "/p/a.epd" }, new RecentProjects(_serviceLocator).Projects.Select(p => p.Path));
            recent.Clear();
            Assert.Empty(new RecentProjects(_serviceLocator).Projects);
        }

        [Fact]
        public void AppDataDirIsCreated()
        {
            // Reading AppDataDir is enough for the directory to exist, under the data folder set
            // in the constructor.
            var appDataDir = new ApplicationVersionInformation().AppDataDir;

            Assert.True(Directory.Exists(appDataDir));
            Assert.StartsWith(Path.Combine(_dir, "data"), appDataDir);
        }
    }
}
