namespace Calvalin.E3.MSI.CustomBA.ViewModel
{
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using Calvalin.E3.MSI.CustomBA.Util;
    using Calvalin.E3.MSI.CustomBA.Views;

    /// <summary>
    /// Main VM class for the project.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        #region Fields
        private readonly InstallPackage _fpdInstallPackage;
        private readonly bool _appAutoUpdating;
        private readonly bool _showLicenseAgreement;

        private bool _cancelRequested;
        private bool _bundleInstalled;

        private int _cacheProgress;
        private int _executeProgress;
        private string _progressText = "Processing";
        private RelatedBundle _relatedBundle;

        private string _errorMsg;

        private string _fpdInstallPath;
        private string _finishedText;
        private bool _eulaChecked;
        private bool _isPathValid;

        private InstallViews _installView;
        private int _progress;

        private DelegateCommand _installCommand;
        private DelegateCommand _uninstallCommand;
        private DelegateCommand _repairCommand;
        private DelegateCommand _exitCommand;
        private DelegateCommand _cancelCommand;
        private DelegateCommand _nextExecuteCommand;
        private DelegateCommand _backExecuteCommand;
        private DelegateCommand _browseCommand;
        #endregion

        #region Property
        /// <summary>
        /// Gets the bootstrapper application.
        /// </summary>
        public BootstrapperApplication Bootstrapper { get; private set; }

        /// <summary>
        /// Gets the name of Fpd.
        /// </summary>
        public string ProductName { get; }

        /// <summary>
        /// Gets error messages to view.
        /// </summary>
        public string ErrorMsg
        {
            get
            {
                // An empty message is replaced and stored once, so the page always shows some
                // text.
                if (string.IsNullOrEmpty(this._errorMsg))
                {
                    this._errorMsg = "An unknown error occured.";
                }

                return this._errorMsg;
            }

            set
            {
                this._errorMsg = value;
                // Every error that is set is also written to the engine log.
                this.Bootstrapper.Engine.Log(LogLevel.Verbose, "CustomBA: Error: " + this._errorMsg + " ");
                this.OnPropertyChanged("ErrorMsg");
            }
        }

        /// <summary>
        /// Gets or sets the installing path of FPD.
        /// </summary>
        public string FpdInstallPath
        {
            get
            {
                // A blank or whitespace-only path falls back to the package default.
                if (string.IsNullOrWhiteSpace(this._fpdInstallPath))
                {
                    return this._fpdInstallPackage.DefaultInstallPath;
                }

                return this._fpdInstallPath;
            }

            set
            {
                this._fpdInstallPath = value;
                this.OnPropertyChanged("FpdInstallPath");
                // Validity is checked on the raw value set here, not on the fallback the getter
                // returns.
                this.IsPathValid = InstallPath.CheckPathIsValid(this._fpdInstallPath);
            }
        }

        /// <summary>
        /// Gets or sets the text to be displayed in the progress bar.
        /// </summary>
        public string ProgressText
        {
            get
            {
                return this._progressText;
            }

            set
            {
                this._progressText = value;
                this.OnPropertyChanged("ProgressText");
            }
        }

        /// <summary>
        /// Gets or sets the text that is shown in the Finish view.
        /// </summary>
        public string FinishedText
        {
            get
            {
                return this._finishedText;
            }

            set
            {
                this._finishedText = value;
                this.OnPropertyChanged("FinishedText");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the EULA is checked.
        /// </summary>
        public bool EulaChecked
        {
            get
            {
                return this._eulaChecked;
            }

            set
            {
                this._eulaChecked = value;
                this.OnPropertyChanged("EulaChecked");
                // Next and Install both depend on this value through NextAllowed, so the command
                // is told to re-query.
                this.NextExecuteCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Path is valid.
        /// </summary>
        private bool IsPathValid
        {
            get
            {
                return this._isPathValid;
            }

            set
            {
                this._isPathValid = value;
                this.OnPropertyChanged("IsPathValid");
                this.NextExecuteCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets or sets the current view index
        /// </summary>
        public InstallViews InstallView
        {
            get
            {
                return this._installView;
            }

            set
            {
                // The change notice goes out only when the page really changes.
                if (this._installView != value)
                {
                    this._installView = value;
                    this.OnPropertyChanged("InstallView");
                }
            }
        }

        /// <summary>
        /// Gets or sets the progress bar information
        /// </summary>
        public int Progress
        {
            get
            {
                return this._progress;
            }

            set
            {
                // The value is capped at 100 and never drops below its last value, so a late or
                // smaller engine report cannot move the bar backwards.
                this._progress = Math.Max(Math.Min(100, value), this._progress);
                this.OnPropertyChanged("Progress");
            }
        }
        #endregion

        #region Command
        /// <summary>
        /// Gets the command to execute the Installation
        /// </summary>
        public DelegateCommand InstallCommand
        {
            get
            {
                if (this._installCommand == null)
                {
                    // Install shares the Next rule, so on the path page it stays disabled while
                    // the path is invalid.
                    this._installCommand = new DelegateCommand(() => this.InstallExecute(), () => this.NextAllowed());
                }

                return this._installCommand;
            }
        }

        /// <summary>
        /// Gets the command to execute the Uninstallation
        /// </summary>
        public DelegateCommand UninstallCommand
        {
            get
            {
                if (this._uninstallCommand == null)
                {
                    this._uninstallCommand = new DelegateCommand(() => this.UninstallExecute());
                }

                return this._uninstallCommand;
            }
        }

        /// <summary>
        /// Gets the command to execute the Repair
        /// </summary>
        public DelegateCommand RepairCommand
        {
            get
            {
                if (this._repairCommand == null)
                {
                    this._repairCommand = new DelegateCommand(() => this.RepairExecute());
                }

                return this._repairCommand;
            }
        }

        /// <summary>
        /// Gets the command to execute to exit the app
        /// </summary>
        public DelegateCommand ExitCommand
        {
            get
            {
                if (this._exitCommand == null)
                {
                    this._exitCommand = new DelegateCommand(() => { CustomBootstrapperApp.BootstrapperDispatcher.InvokeShutdown(); });
                }

                return this._exitCommand;
            }
        }

        /// <summary>
        /// Gets the command to execute to cancel the installation
        /// </summary>
        public DelegateCommand CancelCommand
        {
            get
            {
                if (this._cancelCommand == null)
                {
                    this._cancelCommand = new DelegateCommand(() =>
                    {
                        // The cancel is only recorded here; it takes effect at the next progress
                        // report.
                        this._cancelRequested = true;
                    });
                }

                return this._cancelCommand;
            }
        }

        /// <summary>
        /// Gets the command to move to next view
        /// </summary>
        public DelegateCommand NextExecuteCommand
        {
            get
            {
                if (this._nextExecuteCommand == null)
                {
                    this._nextExecuteCommand = new DelegateCommand(() => this.NextView(), () => this.NextAllowed());
                }

                return this._nextExecuteCommand;
            }
        }

        /// <summary>
        /// Gets the command to move to Previous view
        /// </summary>
        public DelegateCommand BackExecuteCommand
        {
            get
            {
                if (this._backExecuteCommand == null)
                {
                    this._backExecuteCommand = new DelegateCommand(() => this.PreviousView());
                }

                return this._backExecuteCommand;
            }
        }

        /// <summary>
        /// Gets the command to browse a folder
        /// </summary>
        public DelegateCommand BrowseCommand
        {
            get
            {
                if (this._browseCommand == null)
                {
                    this._browseCommand = new DelegateCommand(() => this.BrowseExecute());
                }

                return this._browseCommand;
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// Initializes a new instance of the MainViewModel class
        /// </summary>
        /// <param name="bootstrapper">Bootstrapper instance</param>
        public MainViewModel(BootstrapperApplication bootstrapper)
        {
            this.Bootstrapper = bootstrapper;
            this.Bootstrapper.DetectBegin += this.OnDetectBegin;
            // Only the last related bundle reported is kept; OnDetectComplete reads it to choose
            // the first page.
            this.Bootstrapper.DetectRelatedBundle += (_, args) => { this._relatedBundle = new RelatedBundle(args.Operation); };
            this.Bootstrapper.DetectPackageComplete += this.OnDetectPackageComplete;
            this.Bootstrapper.DetectComplete += this.OnDetectComplete;

            this.Bootstrapper.PlanPackageBegin += this.OnPlanPackageBegin;
            this.Bootstrapper.PlanPackageComplete += this.OnPlanPackageComplete;
            this.Bootstrapper.PlanComplete += this.OnPlanComplete;

            this.Bootstrapper.CacheAcquireProgress += this.OnCacheAcquireProgress;
            this.Bootstrapper.ExecuteProgress += this.OnExecuteProgress;
            this.Bootstrapper.ApplyComplete += this.OnApplyComplete;
            this.Bootstrapper.ResolveSource += this.OnResolveSource;
            this.Bootstrapper.Error += this.OnError;

            this.ProductName = this.GetProductNameFromEngine();
            var installPath = this.GetInstallPathFromEngine();
            // The package id must match the id the engine reports, or the detect and plan handlers
            // never touch this package.
            this._fpdInstallPackage = new InstallPackage("CalvalinE3Msi", this.ProductName, installPath, PackageState.Unknown, RequestState.None, ActionState.None);

            // The blank page stays up until detection finishes and OnDetectComplete picks the real
            // page.
            this.InstallView = InstallViews.BlankView;
            var commandLineArgs = this.Bootstrapper.Command.GetCommandLineArgs();
            // Both flags stay false when there are no arguments; only exact matches count.
            if (commandLineArgs.Any())
            {
                this._appAutoUpdating = commandLineArgs.Contains("--app-auto-updating");
                this._showLicenseAgreement = commandLineArgs.Contains("--show-license-agreement");
            }
        }

        /// <summary>
        /// To get the product name from variables
        /// </summary>
        /// <returns>string, product name</returns>
        private string GetProductNameFromEngine()
        {
            try
            {
                if (this.Bootstrapper.Engine.StringVariables.Contains("WixBundleName"))
                {
                    // FormatString expands any variable references held in the stored value.
                    return this.Bootstrapper.Engine.FormatString(this.Bootstrapper.Engine.StringVariables["WixBundleName"]);
                }
            }
            catch (Win32Exception)
            {
            }

            // This name is used when the variable is missing or the engine call throws
            // Win32Exception.
            return "Flex Power Designer";
        }

        /// <summary>
        /// To get the InstallFolder from variables
        /// </summary>
        /// <returns>Install Folder</returns>
        private string GetInstallPathFromEngine()
        {
            try
            {
                if (this.Bootstrapper.Engine.StringVariables.Contains("InstallFolder"))
                {
                    return this.Bootstrapper.Engine.FormatString(this.Bootstrapper.Engine.StringVariables["InstallFolder"]);
                }
            }
            catch (Win32Exception)
            {
            }

            // An empty result makes DefaultInstallPath empty, and FpdInstallPath then returns that
            // empty value until a path is set.
            return string.Empty;
        }

        /// <summary>
        /// To update the progress
        /// </summary>
        /// <param name="args">ResultEventArgs instance</param>
        private void UpdateProgress(ResultEventArgs args)
        {
            if (this._cancelRequested)
            {
                // The question is asked from inside an engine progress callback, so the engine
                // waits on this call until the user answers.
                var result = System.Windows.MessageBox.Show("Are you sure you want to cancel?", "Flex Power Designer Setup", MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No);

                if (result == MessageBoxResult.Yes)
                {
                    // Returning Cancel from a progress callback is how the engine is asked to
                    // stop; the outcome arrives later in OnApplyComplete.
                    args.Result = Result.Cancel;
                    // Near the end of execution the text is left as it is, since the work is
                    // almost done when the cancel takes effect.
                    if (this._executeProgress < 99)
                    {
                        this.ProgressText = "Aborting installation";
                    }
                }

                // The flag is cleared whatever the answer, so a "No" does not ask again on the
                // next progress report.
                this._cancelRequested = false;
            }

            // Caching counts for one tenth and execution for nine tenths of the bar; cache 100 and
            // execute 50 give (100 + 450) / 10 = 55.
            this.Progress = (this._cacheProgress + 9 * this._executeProgress) / 10;
        }

        /// <summary>
        /// To prepare for Installation
        /// </summary>
        private void InstallExecute()
        {
            // The folder is fixed and passed to the engine only when the user came from the path
            // page; in every other case the engine keeps its own value.
            if (this.InstallView == InstallViews.PathView)
            {
                this.FpdInstallPath = InstallPath.FixInstallPath(this.FpdInstallPath, this.ProductName, this._fpdInstallPackage.DefaultInstallPath);
                // The engine variable must be set before Plan so the package installs into the
                // chosen folder.
                this.Bootstrapper.Engine.StringVariables["InstallFolder"] = this.FpdInstallPath;
            }

            this._fpdInstallPackage.RequestedState = RequestState.Present;
            this.FinishedText = "Installation Successfully Completed";
            this.InstallView = InstallViews.ProgressView;
            this.Bootstrapper.Engine.Plan(LaunchAction.Install);
        }

        /// <summary>
        /// To prepare for Uninstallation
        /// </summary>
        private void UninstallExecute()
        {
            this._fpdInstallPackage.RequestedState = RequestState.Absent;
            this.FinishedText = "Uninstall Successfully Completed";
            this.InstallView = InstallViews.ProgressView;
            this.Bootstrapper.Engine.Plan(LaunchAction.Uninstall);
        }

        /// <summary>
        /// To prepare for Repair
        /// </summary>
        private void RepairExecute()
        {
            this._fpdInstallPackage.RequestedState = RequestState.Repair;
            this.FinishedText = "Repair Successfully Completed";
            this.InstallView = InstallViews.ProgressView;
            this.Bootstrapper.Engine.Plan(LaunchAction.Repair);
        }

        /// <summary>
        /// To move to next view
        /// </summary>
        private void NextView()
        {
            switch (this.InstallView)
            {
                case InstallViews.InstallView:
                    this.InstallView = InstallViews.LicenseView;
                    break;
                case InstallViews.LicenseView:
                    // Entering the path page resets the path to the default, dropping any earlier
                    // choice.
                    this.FpdInstallPath = this._fpdInstallPackage.DefaultInstallPath;
                    this.InstallView = InstallViews.PathView;
                    break;
            }

            // Each page has its own Next rule, so the command is re-queried after every page
            // change.
            this.NextExecuteCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// To move to previous view
        /// </summary>
        private void PreviousView()
        {
            switch (this.InstallView)
            {
                case InstallViews.LicenseView:
                    this.InstallView = InstallViews.InstallView;
                    break;
                case InstallViews.PathView:
                    this.InstallView = InstallViews.LicenseView;
                    break;
            }

            this.NextExecuteCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// To check whether to move to next view
        /// </summary>
        /// <returns>true if the appropriate conditions satisfy in the case</returns>
        private bool NextAllowed()
        {
            if (this.InstallView == InstallViews.LicenseView)
            {
                return this.EulaChecked;
            }

            // Pages other than licence and path always allow Next.
            if (this.InstallView != InstallViews.PathView)
            {
                return true;
            }

            return this.IsPathValid;
        }

        /// <summary>
        /// To Show the Folder Browser Dialog
        /// </summary>
        private void BrowseExecute()
        {
            var dlg = new FolderBrowserDialog { Description = "Select the folder to install Flex Power Designer in:" };
            // A folder that fails the check is ignored and the current path stays.
            if (dlg.ShowDialog() == DialogResult.OK && InstallPath.CheckPathIsValid(dlg.SelectedPath))
            {
                this.FpdInstallPath = InstallPath.FixInstallPath(dlg.SelectedPath, this.ProductName, this._fpdInstallPackage.DefaultInstallPath);
            }
        }

        /// <summary>
        /// To set the flag that cancelRequest is true when WM_CLOSE is send to the Bootstrapper Bounded Window
        /// </summary>
        /// <returns>True if current View is progressView</returns>
        public bool CancelWindowClosing()
        {
            this._cancelRequested = true;
            // Closing is blocked only while the progress page shows; the recorded cancel is then
            // handled at the next progress report.
            return this._installView == InstallViews.ProgressView;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// To set the Install Status of the Bundle
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="e">DetectBeginEventArgs instance</param>
        private void OnDetectBegin(object sender, DetectBeginEventArgs e)
        {
            this.Bootstrapper.Engine.Log(LogLevel.Verbose, "CustomBA: Is installed: " + e.Installed.ToString());
            this._bundleInstalled = e.Installed;
        }

        /// <summary>
        /// To get detect information for a given package
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="e">DetectPackageCompleteEventArgs instance</param>
        private void OnDetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
        {
            if (e.PackageId == this._fpdInstallPackage.Id)
            {
                // Only this package's detected state is recorded; other packages in the bundle are
                // ignored.
                this._fpdInstallPackage.CurrentState = e.State;
            }
        }

        /// <summary>
        /// To finish the Detection phase. most likely moves on to the Planning phase
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="e">DetectCompleteEventArgs instance</param>
        private void OnDetectComplete(object sender, DetectCompleteEventArgs e)
        {
            // After a reboot the same action is planned again without showing any page.
            if (this.Bootstrapper.Command.Resume == ResumeType.Reboot)
            {
                switch (this.Bootstrapper.Command.Action)
                {
                    case LaunchAction.Install:
                        this.InstallExecute();
                        return;
                    case LaunchAction.Uninstall:
                        this.UninstallExecute();
                        return;
                    case LaunchAction.Repair:
                        this.RepairExecute();
                        return;
                }
            }

            // An installed bundle goes to the uninstall page and skips the update checks below.
            if (this._bundleInstalled)
            {
                this.InstallView = InstallViews.UninstallView;
            }
            else if (this._relatedBundle == null)
            {
                this.InstallView = InstallViews.InstallView;
            }
            else if (this._relatedBundle.RelatedBundleOperation == RelatedOperation.MajorUpgrade || this._relatedBundle.RelatedBundleOperation == RelatedOperation.MinorUpdate)
            {
                // An automatic update with no request to show the licence installs straight away,
                // skipping the wizard pages.
                if (this._appAutoUpdating && !this._showLicenseAgreement)
                {
                    this.InstallExecute();
                }
                else
                {
                    this.InstallView = InstallViews.InstallView;
                }
            }
            else
            {
                this.ErrorMsg = ErrorMessage.GetErrorMessage(CustomBA.ErrorType.ProductVersionInstall);
                this.InstallView = InstallViews.ErrorView;
            }
        }

        /// <summary>
        /// To prepare for planning to install the given package
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="e">PlanPackageBeginEventArgs instance</param>
        private void OnPlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            if (e.PackageId == this._fpdInstallPackage.Id)
            {
                // This overrides the engine's default request with the action the user chose.
                e.State = this._fpdInstallPackage.RequestedState;
            }
        }

        /// <summary>
        /// To finish planning to install the given package.
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="e">PlanPackageCompleteEventArgs instance</param>
        private void OnPlanPackageComplete(object sender, PlanPackageCompleteEventArgs e)
        {
            this.Bootstrapper.Engine.Log(LogLevel.Verbose, "CustomBA: Package: " + e.PackageId + ", current state: " + e.State.ToString() + ", Requested state: " + e.Requested.ToString() + ", Execute: " + e.Execute.ToString());
            if (e.PackageId == this._fpdInstallPackage.Id)
            {
                this._fpdInstallPackage.Execute = e.Execute;
            }
        }

        /// <summary>
        /// To finish planning the whole installation
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="e">PlanCompleteEventArgs instance</param>
        private void OnPlanComplete(object sender, PlanCompleteEventArgs e)
        {
            // Apply starts only after a successful plan; any other status shows the error page.
            if (e.Status == 0)
            {
                this.Bootstrapper.Engine.Apply(System.IntPtr.Zero);
            }
            else
            {
                this.ErrorMsg = ErrorMessage.GetErrorMessage(e.Status);
                this.InstallView = InstallViews.ErrorView;
            }
        }

        /// <summary>
        /// To check if the Caching has occured
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="args">CacheAcquireProgressEventArgs instance</param>
        private void OnCacheAcquireProgress(object sender, CacheAcquireProgressEventArgs args)
        {
            this._cacheProgress = args.OverallPercentage;
            this.UpdateProgress(args);
        }

        /// <summary>
        /// To check whether the Installer is currently executing a package
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="args">ExecuteProgressEventArgs instance</param>
        private void OnExecuteProgress(object sender, ExecuteProgressEventArgs args)
        {
            this._executeProgress = args.OverallPercentage;
            this.UpdateProgress(args);
        }

        ///<summary>
        /// To check whether the installation has ended
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="e">ApplyCompleteEventArgs instance</param>
        private void OnApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            this.Progress = 100;
            this.Bootstrapper.Engine.Log(LogLevel.Verbose, "CustomBA: Apply finished with Result: " + e.Result.ToString() + " ");
            this.Bootstrapper.Engine.Log(LogLevel.Verbose, "CustomBA: Apply finished with returnCode: 0x" + e.Status.ToString("X"));
            if (e.Status == 0)
            {
                // An Error event may already have shown the error page even though the status is
                // zero; that page is kept.
                if (this.InstallView != InstallViews.ErrorView)
                {
                    if (this._appAutoUpdating)
                    {
                        // The path comes from FpdInstallPath, which falls back to the package
                        // default when no folder was chosen, as on the automatic update path.
                        var processStartInfo = new ProcessStartInfo()
                        {
                            FileName = Path.Combine(this.FpdInstallPath, "PowerDesigner.exe"),
                            UseShellExecute = false
                        };

                        // The handler is added before shutdown starts so the updated program
                        // launches only once the dispatcher has finished shutting down.
                        CustomBootstrapperApp.BootstrapperDispatcher.ShutdownFinished += (o, args) => Process.Start(processStartInfo);

                        CustomBootstrapperApp.BootstrapperDispatcher.InvokeShutdown();
                    }
                    else
                    {
                        this.InstallView = InstallViews.FinishedView;
                    }
                }
            }
            else
            {
                this.ErrorMsg = ErrorMessage.GetErrorMessage(e.Status);
                this.InstallView = InstallViews.ErrorView;
            }

            // This runs after the success and error branches, so a restart started by the engine
            // closes the window in either case.
            if (e.Restart == ApplyRestart.RestartInitiated)
            {
                CustomBootstrapperApp.BootstrapperDispatcher.InvokeShutdown();
            }
        }

        /// <summary>
        /// To resolve the payload source
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="e">ResolveSourceEventArgs instance</param>
        private void OnResolveSource(object sender, ResolveSourceEventArgs e)
        {
            // A download is asked for only when the local file is missing and a download source
            // exists; otherwise the engine's default result stands.
            if (!File.Exists(e.LocalSource) && !string.IsNullOrWhiteSpace(e.DownloadSource))
            {
                e.Result = Result.Download;
            }
        }

        /// <summary>
        /// To check any error in Installation
        /// </summary>
        /// <param name="sender">Bootstrapper application</param>
        /// <param name="e">ErrorEventArgs instance</param>
        private void OnError(object sender, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs e)
        {
            // A blank engine message is replaced by one looked up from the error code.
            if (string.IsNullOrWhiteSpace(e.ErrorMessage))
            {
                this.ErrorMsg = ErrorMessage.GetErrorMessage(e.ErrorCode);
            }
            else
            {
                this.ErrorMsg = e.ErrorMessage;
            }

            this.InstallView = InstallViews.ErrorView;
        }
        #endregion
    }
}
