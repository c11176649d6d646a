/*
 * Drives the update dialog through a sequence of views held in CurrentView. The constructor
 * subscribes to UpdateManager events and starts in the waiting view. CheckForUpdate queues the
 * check on the UI fiber; its completion handler fills versions, sizes and what's-new entries, then
 * switches to the available view. UpdateCommand switches to the progress view and starts
 * UpdateAsync. Progress events feed the app and document progress bars. On completion, a
 * document-only update is imported into the model library at once, while an application update
 * waits for ContinueCommand to launch the installer and shut down the dispatcher. Cancellations
 * and errors are routed through ShowError to ErrorView, and Dispose removes the event
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Calvalin.Cmm;
using Calvalin.Cmm.Interface.Interfaces;
using Calvalin.E3;
using Calvalin.E3.ViewModel;
using Calvalin.E3.ViewModel.Utils;
using Calvalin.Util;
using Calvalin.Util.Fibers;
using Calvalin.Util.Interfaces;
using Flex.Deployment.Updater.Enums;
using Flex.Deployment.Updater.Util;
namespace Flex.Deployment.Updater.ViewModels
{
    public class AppUpdateViewModel : ViewModelBase, IDisposable
    {
        #region Fields
        /// <summary>
        /// Parameterless delegate raised by CloseCommand.
        /// </summary>
        public delegate void CloseRequestedEventHandler();
        private readonly IServiceLocator _serviceLocator;
        /// <summary>
        /// UI fiber from ApplicationFibers. Both the update check and the update start are queued
        /// on it rather than run directly.
        /// </summary>
        private readonly IFiber _uiFiber;
        /// <summary>
        /// Makes Dispose run its unsubscribe and WebClient disposal only once.
        /// </summary>
        private bool _isDisposed;
        private UpdateViews _currentView;
        /// <summary>
        /// Path of the open project, copied into UserConfiguration.ProjectPath when the application
        /// exits.
        /// </summary>
        private string _projectPath;
        private bool _isAppUpdateAvailable;
        private bool _isDocCompatibleUpdateAvailable;
        /// <summary>
        /// Passed to UpdateAsync. It is true only when no application update exists but a
        /// document-compatible one does.
        /// </summary>
        private bool _updateDocCompatibleOnly;
        private RelayCommand _cancelCommand;
        private RelayCommand _continueCommand;
        private RelayCommand _updateCommand;
        private RelayCommand _closeCommand;
        /// <summary>
        /// Switches the progress view from the Pause/Resume button to the Continue button.
        /// </summary>
        private bool _isDoneDownloading;
        private string _errorMsg;
        private string _errorCaption;
        private string _completeMsg;
        private string _completeCaption;
        private string _progressHeaderText = "Downloading updates progress";
        #endregion
        #region Properties
        private UpdateManager UpdateManager { get; }
        public string ProductName { get; set; }
        public string DocumentName { get; }
        public string AppCurrentVersion { get; private set; }
        public string AppUpdateVersion { get; private set; }
        public string DocCurrentVersion { get; private set; }
        public string DocUpdateVersion { get; private set; }
        public string DocCompatibleUpdateVersion { get; private set; }
        public string AppDownloadSize { get; private set; }
        public string DocCompatibleDownloadSize { get; private set; }
        public Uri ChangeLogUri { get; private set; }
        public IDictionary<string, string> WhatsNewDic { get; private set; }
        public DownloadProgressInfo AppDownloadProgressInfo { get; set; }
        public DownloadProgressInfo DocDownloadProgressInfo { get; set; }
        /// <summary>
        /// Derived from the entry assembly version: Build is added as a number of days to the fixed
        /// base date, formatted as yyyy-MM-dd, and followed by a space and Revision. Returns
        /// "Unknown" when there is no entry assembly.
        /// </summary>
        public static string BuildDate
        {
            get
            {
                var entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly == null)
                {
                    return "Unknown";
                }
                var version = entryAssembly.GetName().Version;
                var date = new DateTime(2000, 1, 1).AddDays(version.Build);
                return date.ToString("yyyy-MM-dd") + " " + version.Revision;
            }
        }
        private Window Owner { get; }
        public ImageSource WarningIcon { get; }
        public ImageSource LogoImage { get; }
        /// <summary>
        /// The setter returns early on an unchanged value, so bindings are notified only on a real
        /// view switch.
        /// </summary>
        public UpdateViews CurrentView
        {
            get { return _currentView; ; }
            set
            {
                if (_currentView == value)
                {
                    return;
                }
                _currentView = value;
                OnPropertyChanged(nameof(CurrentView));
            }
        }
        #endregion
        #region public Methods and Constructor
        public event CloseRequestedEventHandler CloseRequested;
        /// <summary>
        /// The constructor
        /// </summary>
        public AppUpdateViewModel(IServiceLocator serviceLocator, Window owner)
        {
            _serviceLocator = serviceLocator;
            _uiFiber = serviceLocator.Get<ApplicationFibers>().UIFiber;
            Owner = owner;
            // Converts the system warning icon handle into a WPF image source.
            WarningIcon =
                Imaging.CreateBitmapSourceFromHIcon(SystemIcons.Warning.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            LogoImage = new BitmapImage(new Uri("/Flex.Deployment.Updater;component/Resources/CalvalinHorizontal.png", UriKind.Relative));
            UpdateManager = serviceLocator.Get<UpdateManager>();
            ProductName = UpdateManager.ProductName;
            DocumentName = UpdateManager.DocumentName;
            UpdateManager.CheckForUpdateCompleted += OnCheckForUpdateCompletedEvent;
            UpdateManager.DownloadUpdateCompleted += OnDownloadCompleted;
            UpdateManager.ApplicationExitEvent += OnApplicationExitEvent;
            UpdateManager.DownloadManager.DownloadFileProgressChanged += OnDownloadProgressChanged;
            UpdateManager.ProgressState = UpdateProgressState.NotStarted;
            CurrentView = UpdateViews.WaitForUpdateInfo;
        }
        /// <summary>
        /// Runs on the UI fiber. The visibility notifications are raised after UpdateAsync because
        /// both visibilities read UpdateManager.ProgressState, which raises no change notification
        /// of its own.
        /// </summary>
        private void Update()
        {
            _uiFiber.EnqueueAsync(() =>
            {
                UpdateManager.UpdateAsync(UpdateDocCompatibleOnly);
                OnPropertiesChanged(nameof(AppDownloadProgressInfoVisibility), nameof(DocDownloadProgressInfoVisibility));
            });
        }
        /// <summary>
        /// Checks for application update.
        /// </summary>
        public void CheckForUpdate()
        {
            // The result comes back through CheckForUpdateCompleted into
            // OnCheckForUpdateCompletedEvent.
            _uiFiber.EnqueueAsync(() => UpdateManager.CheckForUpdateAsync());
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Swallows only KeyNotFoundException from SaveChanges, so that case does not stop exit
        /// handling; any other exception propagates.
        /// </summary>
        private void OnApplicationExitEvent()
        {
            try
            {
                SaveChanges();
            }
            catch (KeyNotFoundException)
            {
            }
        }
        /// <summary>
        /// With no project it does nothing. An unchanged project only has its path recorded. A
        /// changed project triggers a Yes/No prompt: No leaves the configured path untouched, and
        /// Yes saves first and reads the path afterwards, so the stored path reflects the saved
        /// project.
        /// </summary>
        private void SaveChanges()
        {
            var project = _serviceLocator.Get<IProject>();
            if (project == null)
            {
                return;
            }
            if (!project.HasChanges)
            {
                _projectPath = project.ProjectPath;
                UpdateManager.UserConfiguration.ProjectPath = _projectPath;
                return;
            }
            var messageBoxResult = MessageBox.Show(Owner,
                "You have unsaved changes. If you cancel they will be discarded.\n\n Do you want to save changes?", "Save Project",
                MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (messageBoxResult == MessageBoxResult.No)
            {
                return;
            }
            _serviceLocator.Get<IProjectManager>().SaveProject();
            _projectPath = project.ProjectPath;
            UpdateManager.UserConfiguration.ProjectPath = _projectPath;
        }
        /// <summary>
        /// Cancellation, error and a null result are checked in that order, and each ends in
        /// ErrorView. Only a usable result fills the fields and shows the available view.
        /// </summary>
        private void OnCheckForUpdateCompletedEvent(object sender, CheckForUpdateCompletedEventArgs args)
        {
            if (args.Cancelled)
            {
                ShowError("Operation Canceled", "Checking for updates has been canceled by user.");
                return;
            }
            if (args.Error != null)
            {
                ShowError("Update Check Failed", args.Error.Message);
                return;
            }
            if (args.Result == null)
            {
                ShowError("Update Check Failed",
                    "Could not search for new updates. Please try again later.");
                return;
            }
            // Materialised once because many extension queries read it below.
            var updateCheck = args.Result.ToList();
            IsAppUpdateAvailable = updateCheck.IsAppUpdateAvailable();
            IsDocCompatibleUpdateAvailable = updateCheck.IsDocCompatibleUpdateAvailable();
            UpdateDocCompatibleOnly = !IsAppUpdateAvailable && IsDocCompatibleUpdateAvailable;
            AppCurrentVersion = UpdateManager.AppCurrentVersion.ToString();
            DocCurrentVersion = UpdateManager.DocCurrentVersion.ToString();
            // A fresh dictionary on every completion keeps entries from an earlier check from
            // persisting.
            WhatsNewDic = new Dictionary<string, string>();
            if (IsAppUpdateAvailable)
            {
                AppUpdateVersion = updateCheck.GetAppUpdatedVersion().ToString();
                AppDownloadSize = PrettySize.ToString(updateCheck.GetAppDownloadSize());
                WhatsNewDic = updateCheck.GetAppWhatsNew();
                ChangeLogUri = updateCheck.GetChangelogUri();
                // Document entries are merged into the application's entries; on a key clash the
                // application's text wins.
                if (updateCheck.IsDocUpdateAvailable())
                {
                    foreach (var whatsNew in updateCheck.GetDocWhatsNew())
                    {
                        if (!WhatsNewDic.ContainsKey(whatsNew.Key))
                        {
                            WhatsNewDic.Add(whatsNew);
                        }
                    }
                }
                // DocUpdateVersion is set only inside the application branch.
                DocUpdateVersion = updateCheck.GetDocUpdatedVersion().ToString();
            }
            if (IsDocCompatibleUpdateAvailable)
            {
                DocCompatibleUpdateVersion = updateCheck.GetDocCompatibleUpdatedVersion().ToString();
                DocCompatibleDownloadSize = PrettySize.ToString(updateCheck.GetDocCompatibleDownloadSize());
                // Document-compatible notes are used only when the application branch contributed
                // nothing.
                if (!WhatsNewDic.Any())
                {
                    WhatsNewDic = updateCheck.GetDocCompatibleWhatsNew();
                }
            }
            // Switched only after every displayed field has been set.
            CurrentView = UpdateViews.UpdateAvailableView;
            OnPropertiesChanged(nameof(AppDownloadProgressInfoVisibility), nameof(DocDownloadProgressInfoVisibility));
        }
        /// <summary>
        /// Doc and DocCompatible progress both drive the document bar; any other release type is
        /// ignored.
        /// </summary>
        private void OnDownloadProgressChanged(object sender, DownloadFileProgressChangedEventArgs args)
        {
            switch (args.Type)
            {
                case ReleaseType.App:
                    OnDownloadAppProgressChanged(args);
                    break;
                case ReleaseType.Doc:
                case ReleaseType.DocCompatible:
                    OnDownloadDocProgressChanged(args);
                    break;
            }
        }
        private void OnDownloadAppProgressChanged(DownloadFileProgressChangedEventArgs args)
        {
            AppDownloadProgressInfo = GetDownloadProgressInfo(args, ProductName);
            // Re-raising PauseResumeUpdateCommand makes bindings fetch a new command, whose
            // CanExecute reads the current IsDownloadRunning.
            OnPropertiesChanged(nameof(AppDownloadProgressInfo), nameof(PauseResumeUpdateCommand), nameof(PauseResumeUpdateText));
        }
        private void OnDownloadDocProgressChanged(DownloadFileProgressChangedEventArgs args)
        {
            DocDownloadProgressInfo = GetDownloadProgressInfo(args, DocumentName);
            OnPropertiesChanged(nameof(IsDownloadRunning), nameof(DocDownloadProgressInfo), nameof(PauseResumeUpdateCommand),
                nameof(PauseResumeUpdateText));
        }
        /// <summary>
        /// Speed is omitted when it is blank or at 100%. For example, 42% at speed "1 MB/s" gives
        /// "Downloading X update 42% at 1 MB/s". The bar value is clamped to the range 0 to 100, so
        /// 105 becomes 100.
        /// </summary>
        private static DownloadProgressInfo GetDownloadProgressInfo(DownloadFileProgressChangedEventArgs args, string name)
        {
            var transferSpeed = args.DownloadSpeed;
            var text = string.IsNullOrWhiteSpace(transferSpeed) || args.ProgressPercentage == 100
                ? $"Downloading {name} update {args.ProgressPercentage}%"
                : $"Downloading {name} update {args.ProgressPercentage}% at {transferSpeed}";
            var value = Math.Min(100, Math.Max(0, args.ProgressPercentage));
            return new DownloadProgressInfo(text, value);
        }
        /// <summary>
        /// Download operation has been completed - either completed, cancelled or with error
        /// </summary>
        private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs args)
        {
            if (args.Cancelled)
            {
                ShowError("Operation Canceled", "Update has been canceled by user.");
                return;
            }
            if (args.Error != null)
            {
                ShowError("Update Failed", args.Error.Message);
                return;
            }
            try
            {
                switch (UpdateManager.ProgressState)
                {
                    case UpdateProgressState.AppAndDocDownloading:
                        OnDownloadDocCompleted();
                        OnDownloadAppCompleted();
                        break;
                    case UpdateProgressState.AppDownloading:
                        OnDownloadAppCompleted();
                        break;
                    case UpdateProgressState.DocDownloading:
                        OnDownloadDocCompleted();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowError("Update Failed", ex.Message);
            }
        }
        /// <summary>
        /// Sets the document bar to full first. In the combined state it stops there, so no import,
        /// completion view or state change happens from this method.
        /// </summary>
        private void OnDownloadDocCompleted()
        {
            DocDownloadProgressInfo = new DownloadProgressInfo(DocumentName + " update was successfully downloaded", 100);
            OnPropertyChanged(nameof(DocDownloadProgressInfo));
            if (UpdateManager.ProgressState == UpdateProgressState.AppAndDocDownloading)
            {
                return;
            }
            try
            {
                _serviceLocator.Get<IApplicationContext>()
                    .ModelLibrary.ImportPkzipFile(UpdateManager.DocCompatibleDownloadPath, false, null);
                CompleteMsg = "The update of " + DocumentName + " was successfully completed.";
                UpdateManager.SetUpdateState();
                CurrentView = UpdateViews.OperationCompletedView;
                // Set last, so the state becomes DocDownloaded only after the import and the view
                // switch succeeded.
                UpdateManager.ProgressState = UpdateProgressState.DocDownloaded;
            }
            catch (Exception ex)
            {
                ShowError("Update Failed", ex.Message);
            }
        }
        /// <summary>
        /// Does not start the installer. It only swaps Pause/Resume for Continue, so the installer
        /// waits for ContinueCommand.
        /// </summary>
        private void OnDownloadAppCompleted()
        {
            IsDoneDownloading = true;
            AppDownloadProgressInfo = new DownloadProgressInfo(ProductName + " update was successfully downloaded", 100);
            OnPropertyChanged(nameof(AppDownloadProgressInfo));
        }
        /// <summary>
        /// Finishes an application update. It marks the state as downloaded, lets UpdateManager
        /// exit, starts the installer, closes the window and then shuts down the dispatcher.
        /// </summary>
        private void OnDownloadAppCompletedContinue()
        {
            try
            {
                // The combined state becomes AppAndDocDownloaded; any other state becomes
                // AppDownloaded.
                UpdateManager.ProgressState = UpdateManager.ProgressState == UpdateProgressState.AppAndDocDownloading
                    ? UpdateProgressState.AppAndDocDownloaded
                    : UpdateProgressState.AppDownloaded;
                UpdateManager.Exit();
                var installProcess = new ProcessStartInfo
                {
                    FileName = UpdateManager.AppDownloadPath,
                    Arguments = GetInstallerArgs(UpdateManager.AppUpdateCheckInfo.InstallerArgs),
                    UseShellExecute = true
                };
                // Set before the installer is started and cleared again in the catch if Start
                // fails.
                UpdateManager.UserConfiguration.IsFirstRun = true;
                Process.Start(installProcess);
                CloseCommand.Execute(null);
                /*
                 Ensure that there are no more .NET messages in the loop, of the main thread, which would otherwise run
                 in the closed down application. This causes the STAThread to remain forever and thus the application
                 being stalled.
                */
                Application.Current.Dispatcher.InvokeShutdown();
            }
            catch (Win32Exception ex)
            {
                // Only Win32Exception is caught. By this point ProgressState has already changed
                // and UpdateManager.Exit has already been called.
                UpdateManager.UserConfiguration.IsFirstRun = false;
                UpdateManager.UserConfiguration.ImportProductDefinitions = false;
                // 1223 is the Windows ERROR_CANCELLED code, shown here as a user cancellation
                // rather than a failure.
                if (ex.NativeErrorCode == 1223)
                {
                    ShowError("Operation Canceled", "Update " + ProductName + " has been canceled by user.");
                }
                else
                {
                    ShowError("Update Failed", ex.Message);
                }
            }
        }
        /// <summary>
        /// Always passes the auto-update flag; ShowLicenseAgreement = true yields
        /// "--app-auto-updating --show-license-agreement".
        /// </summary>
        private static string GetInstallerArgs(InstallerArguments args)
        {
            return "--app-auto-updating" + (args.ShowLicenseAgreement ? " --show-license-agreement" : "");
        }
        #endregion
        #region Data Bindings
        /// <summary>
        /// No equality check: every assignment notifies this property and the text and visibilities
        /// computed from it.
        /// </summary>
        public bool IsAppUpdateAvailable
        {
            get { return _isAppUpdateAvailable; }
            private set
            {
                _isAppUpdateAvailable = value;
                OnPropertiesChanged(nameof(IsAppUpdateAvailable), nameof(AppUpdateAvailableText), nameof(AppAvailableVisibility),
                    nameof(AutoRestartWarningMsgVisibility));
            }
        }
        public bool IsDocCompatibleUpdateAvailable
        {
            get { return _isDocCompatibleUpdateAvailable; }
            private set
            {
                _isDocCompatibleUpdateAvailable = value;
                OnPropertiesChanged(nameof(IsDocCompatibleUpdateAvailable), nameof(DocCompatibleUpdateAvailableText),
                        nameof(DocCompatibleAvailableVisibility));
            }
        }
        public string AppUpdateAvailableText => IsAppUpdateAvailable ? ProductName + " update available" : ProductName + " is up to date";
        public string DocCompatibleUpdateAvailableText => IsDocCompatibleUpdateAvailable ? DocumentName + " update available" : DocumentName + " are up to date";
        public bool UpdateDocCompatibleOnly
        {
            get { return _updateDocCompatibleOnly; }
            set
            {
                _updateDocCompatibleOnly = value;
                OnPropertiesChanged(nameof(UpdateDocCompatibleOnly), nameof(AppDownloadProgressInfoVisibility),
                    nameof(DocDownloadProgressInfoVisibility), nameof(AutoRestartWarningMsgVisibility));
            }
        }
        /// <summary>
        /// Collapsed only when neither an application update nor a document-compatible update is
        /// available.
        /// </summary>
        public Visibility UpdateAvailableVisibility => !IsAppUpdateAvailable && !IsDocCompatibleUpdateAvailable
                ? Visibility.Collapsed
                : Visibility.Visible;
        public Visibility AppAvailableVisibility => !IsAppUpdateAvailable ? Visibility.Collapsed : Visibility.Visible;
        public Visibility DocCompatibleAvailableVisibility => !IsDocCompatibleUpdateAvailable ? Visibility.Collapsed : Visibility.Visible;
        /// <summary>
        /// Derived from ProgressState, which notifies nothing, so Update and the check handler
        /// raise these visibilities explicitly.
        /// </summary>
        public Visibility AppDownloadProgressInfoVisibility => UpdateManager.ProgressState == UpdateProgressState.AppAndDocDownloading ||
                                                               UpdateManager.ProgressState == UpdateProgressState.AppDownloading
                ? Visibility.Visible
                : Visibility.Collapsed;
        public Visibility DocDownloadProgressInfoVisibility => UpdateManager.ProgressState == UpdateProgressState.AppAndDocDownloading ||
                                                               UpdateManager.ProgressState == UpdateProgressState.DocDownloading
                ? Visibility.Visible
                : Visibility.Collapsed;
        /// <summary>
        /// Visible only when an application update exists and the update is not restricted to
        /// document-compatible content.
        /// </summary>
        public Visibility AutoRestartWarningMsgVisibility => !IsAppUpdateAvailable || UpdateDocCompatibleOnly
                ? Visibility.Collapsed
                : Visibility.Visible;
        public string ProgressHeaderText
        {
            get { return _progressHeaderText; }
            set
            {
                _progressHeaderText = value;
                OnPropertyChanged(nameof(ProgressHeaderText));
            }
        }
        /// <summary>
        /// Created on first access and cached, like the Continue, Update and Close commands.
        /// </summary>
        public RelayCommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(o => { OnCancelRequested(); }));
        /// <summary>
        /// User clicked on Continue button when update is completed
        /// </summary>
        public RelayCommand ContinueCommand => _continueCommand ?? (_continueCommand = new RelayCommand(o => { OnDownloadAppCompletedContinue(); }));
        /// <summary>
        /// User clicked on Update button
        /// </summary>
        public RelayCommand UpdateCommand
        {
            get
            {
                return _updateCommand ?? (_updateCommand = new RelayCommand(o =>
                {
                    // Reset before the progress view is shown, so Pause/Resume is visible again
                    // rather than Continue.
                    IsDoneDownloading = false;
                    CurrentView = UpdateViews.DownloadProgressView;
                    Update();
                }));
            }
        }
        public RelayCommand CloseCommand => _closeCommand ?? (_closeCommand = new RelayCommand(o => { CloseRequested?.Invoke(); }));
        /// <summary>
        /// A new command is built on every read. Its CanExecute is IsDownloadRunning, and it
        /// toggles between pausing and resuming, then refreshes the button text.
        /// </summary>
        public RelayCommand PauseResumeUpdateCommand
        {
            get
            {
                return new RelayCommand(o =>
                {
                    if (UpdateManager.IsUpdatePaused)
                    {
                        UpdateManager.ResumeUpdateAsync();
                    }
                    else
                    {
                        UpdateManager.PauseUpdateAsync();
                    }
                    OnPropertyChanged(nameof(PauseResumeUpdateText));
                }, o => IsDownloadRunning);
            }
        }
        public string PauseResumeUpdateText => !UpdateManager.IsUpdatePaused ? "Pause" : "Resume";
        public Visibility PauseResumeUpdateVisibility => !IsDoneDownloading ? Visibility.Visible : Visibility.Collapsed;
        public Visibility ContinueVisibility => !IsDoneDownloading ? Visibility.Collapsed : Visibility.Visible;
        /// <summary>
        /// Private; its setter notifies only the two visibilities that depend on it.
        /// </summary>
        private bool IsDoneDownloading
        {
            get { return _isDoneDownloading; }
            set
            {
                _isDoneDownloading = value;
                OnPropertiesChanged(nameof(PauseResumeUpdateVisibility), nameof(ContinueVisibility));
            }
        }
        public string ErrorMsg
        {
            // A null or empty value, such as from a ShowError call without a message, falls back
            // to the default text.
            get { return string.IsNullOrEmpty(_errorMsg) ? "An error has occurred while updating." : _errorMsg; }
            set
            {
                _errorMsg = value;
                OnPropertyChanged(nameof(ErrorMsg));
            }
        }
        public string ErrorCaption
        {
            get { return string.IsNullOrEmpty(_errorCaption) ? "Updating Failed" : _errorCaption; }
            set
            {
                _errorCaption = value;
                OnPropertyChanged(nameof(ErrorCaption));
            }
        }
        public string CompleteMsg
        {
            get { return string.IsNullOrEmpty(_completeMsg) ? "The update was successfully completed." : _completeMsg; }
            set
            {
                _completeMsg = value;
                OnPropertyChanged(nameof(CompleteMsg));
            }
        }
        public string CompleteCaption
        {
            get { return string.IsNullOrEmpty(_completeCaption) ? "Update successfully completed" : _completeCaption; }
            set
            {
                _completeCaption = value;
                OnPropertyChanged(nameof(CompleteCaption));
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// True in each of the three downloading states and false in all others.
        /// </summary>
        private bool IsDownloadRunning => UpdateManager.ProgressState == UpdateProgressState.AppAndDocDownloading ||
                                          UpdateManager.ProgressState == UpdateProgressState.AppDownloading ||
                                          UpdateManager.ProgressState == UpdateProgressState.DocDownloading;
        /// <summary>
        /// Pauses a running, unpaused download while the confirmation is open. isPaused records the
        /// earlier state, so only a pause made here is undone afterwards. The prompt defaults to
        /// No.
        /// </summary>
        private void OnCancelRequested()
        {
            var isPaused = UpdateManager.IsUpdatePaused;
            if (!isPaused && IsDownloadRunning)
            {
                UpdateManager.PauseUpdateAsync();
            }
            if (MessageBox.Show("Are you sure you want to cancel " + ProductName + " Updating?", ProductName + " Update",
                MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) != MessageBoxResult.No)
            {
                // On Yes it cancels, resumes anything this method paused, and shows the cancel
                // error unless something has already switched to ErrorView.
                Cancel();
                if (!isPaused && IsDownloadRunning)
                {
                    UpdateManager.ResumeUpdateAsync();
                }
                if (CurrentView != UpdateViews.ErrorView)
                {
                    ShowError("Operation Canceled", "Update has been canceled by user.");
                }
                return;
            }
            if (!isPaused && IsDownloadRunning)
            {
                UpdateManager.ResumeUpdateAsync();
            }
        }
        private void Cancel()
        {
            UpdateManager.CancelAsync();
        }
        /// <summary>
        /// Sets caption and message before switching the view, so the error view shows the new
        /// texts; null arguments fall back to the property defaults.
        /// </summary>
        private void ShowError(string caption = null, string msg = null)
        {
            ErrorCaption = caption;
            ErrorMsg = msg;
            CurrentView = UpdateViews.ErrorView;
        }
        #endregion
        #region Destructor
        /// <summary>
        /// Idempotent. It removes the four handlers added in the constructor and disposes
        /// UpdateManager.WebClient.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }
            _isDisposed = true;
            UpdateManager.CheckForUpdateCompleted -= OnCheckForUpdateCompletedEvent;
            UpdateManager.DownloadUpdateCompleted -= OnDownloadCompleted;
            UpdateManager.ApplicationExitEvent -= OnApplicationExitEvent;
            UpdateManager.DownloadManager.DownloadFileProgressChanged -= OnDownloadProgressChanged;
            UpdateManager.WebClient.Dispose();
        }
        #endregion
    }
    /// <summary>
    /// Immutable pair of progress text and percentage. The handlers replace the whole instance and
    /// raise the change notification rather than modify it.
    /// </summary>
    public class DownloadProgressInfo : ViewModelBase
    {
        public string ProgressText { get; }
        public int DownloadProgress { get; }
        public DownloadProgressInfo(string text, int progress)
        {
            ProgressText = text;
            DownloadProgress = progress;
        }
    }
}
