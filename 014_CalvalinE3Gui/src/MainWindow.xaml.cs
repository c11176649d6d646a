/*
 * Builds the main window's service locator and wires the project manager, the commands and the
 * updater into it. The services the rest depend on go in first: version info, the UI fiber,
 * settings and the status bar. The recent projects list, the project manager and the update
 * manager are then built with the locator. The progress reporter is added only on Loaded. After
 * that, any pending update is finalised and the most recent project may be reopened. Each
 * ProjectChanged switches from the start page to the rail list. Menu handlers call the project
 * manager or open modal dialogs owned by this window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Calvalin.Cmm;
using Calvalin.E3;
using Calvalin.E3Gui.Properties;
using Calvalin.PMBus.Transport;
using Calvalin.Util;
using Calvalin.Util.Fibers;
using Calvalin.Util.Interfaces;
using Flex.Deployment.Updater;
using Flex.Deployment.Updater.Views;
using Microsoft.Win32;

namespace Calvalin.E3Gui
{
    /// <summary>
    /// The main window: builds the service locator the parts ask of it, shows the start page, then
    /// the opened project's rails, and wires the menu to the project manager and the dialogs.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Lookups made before Loaded find no IProgressReporter, because it is registered only when
        /// the window is shown.
        /// </summary>
        private readonly ServiceLocator _serviceLocator = new ServiceLocator();
        private readonly ProjectManager _projectManager;
        private readonly RecentProjects _recentProjects;

        public MainWindow()
        {
            InitializeComponent();

            // These registrations come before RecentProjects, ProjectManager and UpdateManager are
            // built, since those are handed the locator.
            var appInfo = App.ApplicationVersionInformation;
            var uiFiber = new DispatcherFiber(Dispatcher);
            var settings = new SettingsProxy();
            var statusBar = new StatusBarViewModel(uiFiber);
            _serviceLocator.Add<IApplicationVersionInformation>(appInfo);
            _serviceLocator.Add(new ApplicationFibers(uiFiber));
            _serviceLocator.Add<Window>(this);
            _serviceLocator.Add<ISettings>(settings);
            _serviceLocator.Add<IStatusBar>(statusBar);

            _recentProjects = new RecentProjects(_serviceLocator);
            var modelLibrary = ProjectManager.LoadModelLibrary(Path.Combine(appInfo.AppDataDir, "ModelLibrary"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProductDefinitions"));
            // The project manager receives AskForSavePath so it can ask for a path itself. The
            // dialog gives null when cancelled.
            _projectManager = new ProjectManager(_serviceLocator, modelLibrary, _recentProjects, AskForSavePath);
            // ShowMonitoring reads _projectManager.Project without a null check, so ProjectChanged
            // must only be raised while a project is open.
            _projectManager.ProjectChanged += (sender, e) => ShowMonitoring();
            _serviceLocator.Add<IProjectManager>(_projectManager);
            // One object is registered under both interfaces, so the updater can save and reopen
            // the project and reach the model library through it.
            _serviceLocator.Add<IApplicationContext>(_projectManager);
            _serviceLocator.Add(new CommandCollection(_projectManager, settings, statusBar,
                new PMBusTransportManager(new TransportSettings(), new TISMBusTransportFactory())));

            // IsFirstRun is read before it is cleared. It is saved at once, so only the very first
            // start passes true to the update manager.
            var updateManager = new UpdateManager(_serviceLocator, Settings.Default.IsFirstRun);
            _serviceLocator.Add(updateManager);
            Settings.Default.IsFirstRun = false;
            Settings.Default.Save();

            _statusBar.DataContext = statusBar;
            _startupPage.ServiceLocator = _serviceLocator;
            _startupPage.RecentProjects = _recentProjects;
            _startupPage.DoOpenProject = DoOpenProject;

            Loaded += (sender, e) =>
            {
                // The progress dialog is owned by this window, which WPF allows only once it is shown.
                _serviceLocator.Add<IProgressReporter>(new ProgressReporter(uiFiber, this));
                // If finalising an update reopens a project, Project is no longer null and the
                // recent-project check below skips its own reopen.
                updateManager.FinalizeAfterUpdating();
                // Only the top recent entry is tried. It is skipped when the setting is off, the
                // list is empty or the file no longer exists.
                if (_projectManager.Project == null && Settings.Default.OpenMostRecentProjectAtStartup &&
                    _recentProjects.Projects.Count > 0 && File.Exists(_recentProjects.Projects[0].Path))
                {
                    DoOpenProject(_recentProjects.Projects[0].Path);
                }
            };
        }

        public void NewProject()
        {
            _projectManager.NewProject();
        }

        public void OpenProject()
        {
            var dialog = new OpenFileDialog { Filter = App.ApplicationVersionInformation.FileDialogFilter };
            if (dialog.ShowDialog(this) == true)
                DoOpenProject(dialog.FileName);
        }

        /// <summary> Shows the opened project's rails. </summary>
        public void ShowMonitoring()
        {
            var project = _projectManager.Project;
            // A new project has no path until it is first saved, so "New project" is shown
            // instead.
            _projectTitle.Text = project.ProjectPath ?? "New project";
            // Rails are listed across all groups in order. For example, rail "Core" in a group of
            // product "P1" shows as "Core (P1)".
            _rails.ItemsSource = project.Model.RailGroups
                .SelectMany(railGroup => railGroup.Rails.Select(rail => rail.Name + " (" + railGroup.Product.Name + ")"))
                .ToList();
            _startupPage.Visibility = Visibility.Collapsed;
            _monitoring.Visibility = Visibility.Visible;
        }

        private void DoOpenProject(string projectPath)
        {
            _projectManager.DoOpenProject(projectPath);
        }

        private string AskForSavePath()
        {
            var dialog = new SaveFileDialog { Filter = App.ApplicationVersionInformation.FileDialogFilter };
            // ShowDialog returns bool?, and only true counts, so cancelling or closing the dialog
            // gives null.
            return dialog.ShowDialog(this) == true ? dialog.FileName : null;
        }

        private void OnNew(object sender, RoutedEventArgs e) => NewProject();

        private void OnOpen(object sender, RoutedEventArgs e) => OpenProject();

        private void OnSave(object sender, RoutedEventArgs e)
        {
            // Save and Save As do nothing while the start page shows and no project is open.
            if (_projectManager.Project != null)
                _projectManager.SaveProject();
        }

        private void OnSaveAs(object sender, RoutedEventArgs e)
        {
            // The path passed is the one chosen, or null when the dialog is cancelled.
            if (_projectManager.Project != null)
                _projectManager.SaveProject(AskForSavePath());
        }

        private void OnExit(object sender, RoutedEventArgs e) => Close();

        /// <summary>
        /// Options, About and Check for updates open as modal dialogs owned by this window. About
        /// and the updater receive the same service locator.
        /// </summary>
        private void OnOptions(object sender, RoutedEventArgs e) => new OptionsWindow { Owner = this }.ShowDialog();

        private void OnAbout(object sender, RoutedEventArgs e) => new AboutWindow(_serviceLocator) { Owner = this }.ShowDialog();

        private void OnCheckForUpdates(object sender, RoutedEventArgs e) => new UpdateWindow(_serviceLocator) { Owner = this }.ShowDialog();
    }
}
