/*
 * Code-behind for the start page, which sends button and link events to one of two places: the
 * owning MainWindow (new project, open project, monitoring) or the DoOpenProject delegate, with a
 * recent project's path. The window is looked up when the page loads, so handlers that use
 * _mainWindow depend on Loaded having run. Recent-project handlers read the RecentProject from the
 * sender's DataContext and do nothing for senders bound to anything else.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Calvalin.E3;
using Calvalin.Util.Interfaces;
using Microsoft.Win32;
using Path = System.IO.Path;
using System.Windows;
using System.Windows.Controls;

namespace Calvalin.E3Gui
{
    ///     <summary>
    ///     Interaction logic for StartupPageView.xaml
    ///     </summary>
    public partial class StartupPageView
    {
        private MainWindow    _mainWindow;

        private RecentProjects _recentProjects;

        /// <summary>
        /// Callback supplied by the host to open a project by file path; each recent-project
        /// handler invokes it with ?. so nothing happens while it is unassigned.
        /// </summary>
        public Action<string> DoOpenProject;

        public IServiceLocator ServiceLocator { get; set; }

        /// <summary>
        /// Write-only; the value must not be null, since its Projects collection becomes the list
        /// panel's DataContext, and the same object is kept for the remove and clear handlers.
        /// </summary>
        public RecentProjects RecentProjects
        {
            set
            {
                _recentProjects = value;
                _recentProjectsStackPanel.DataContext = value.Projects;
            }
        }
        public StartupPageView()
        {
            InitializeComponent();
        }

        private void StartupPage_Loaded(
            object           sender,
            RoutedEventArgs e)
        {
            // Resolved on Loaded because the page only has a window once it is loaded; the cast
            // yields null when the host window is not a MainWindow.
            _mainWindow = (Window.GetWindow(this) as MainWindow);

            _logoImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("Resources/CalvalinHorizontal.png", UriKind.Relative));
            _logoImage.Height = 41;
        }

        /// <summary>
        /// Creates the new project first, then awaits the scan-and-create-rails command from the
        /// service locator, and switches to monitoring only after that task completes.
        /// </summary>
        private async void OnCreateConfigurationFromBoardPressed(
            object           sender,
            RoutedEventArgs e)
        {
            _mainWindow.NewProject();

            var commandCollection = ServiceLocator.Get<CommandCollection>();
            await commandCollection.ScanForDeviceAndCreateRails.RunAsync();
            _mainWindow.ShowMonitoring();
        }

        private void OnOpenAnotherProjectPressed(
            object           sender,
            RoutedEventArgs e)
        {
            _mainWindow.OpenProject();
        }

        private void OnCreateConfigurationFromCatalogPressed(
            object           sender,
            RoutedEventArgs e)
        {
            _mainWindow.NewProject();
        }

        private void OpenRecentProject(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            if (sender is System.Windows.Documents.Hyperlink hyperlink &&
                hyperlink.DataContext is RecentProject recentProject)
            {
                DoOpenProject?.Invoke(recentProject.Path);
            }
        }

        /// <summary>
        /// Only a left-button release opens a project; that release is marked handled even when the
        /// TextBlock carries no RecentProject, while other buttons pass through unhandled.
        /// </summary>
        private void OnMouseUpOpenProject(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.ChangedButton != System.Windows.Input.MouseButton.Left)
            {
                return;
            }

            if (sender is System.Windows.Controls.TextBlock textBlock &&
                textBlock.DataContext is RecentProject recentProject)
            {
                DoOpenProject?.Invoke(recentProject.Path);
            }
            e.Handled = true;
        }

        private void OpenProjectOnClick(
            object           sender,
            RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is RecentProject recentProject)
            {
                DoOpenProject?.Invoke(recentProject.Path);
            }
        }

        private void OpenContainingDirectoryOnClick(
            object           sender,
            RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is RecentProject recentProject)
            {
                // GetDirectoryName yields null for a root path, in which case nothing is launched;
                // for example C:\a\b.proj gives C:\a, which is passed to Process.Start.
                var dir = Path.GetDirectoryName(recentProject.Path);
                if (dir != null)
                {
                    Process.Start(dir);
                }
            }
        }

        private void RemoveFromListOnClick(
            object           sender,
            RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is RecentProject recentProject)
            {
                _recentProjects.Remove(recentProject);
            }
        }

        private void ClearListOnClick(
            object           sender,
            RoutedEventArgs e)
        {
            _recentProjects.Clear();
        }
    }
}
