/*
 * Checks a remote, signed XML deployment configuration for newer application and document
 * releases, downloads the chosen packages, and reports both steps through the event-based
 * asynchronous pattern. CheckForUpdateAsync claims a single-operation slot and runs CheckForUpdate
 * through a delegate's BeginInvoke. Its callback turns the parsed configuration into up to three
 * UpdateCheckInfo values and an UpdateState. UpdateAsync then picks which infos to download, and
 * the download callback verifies checksums according to the same ProgressState. Versions, paths
 * and flags are persisted in DeploymentUserConfiguration so that FinalizeAfterUpdating can import
 * the document package and reopen the project on the next start.
 */
using Calvalin.E3;
using Calvalin.E3.Model.Library;
using Calvalin.Util;
using Calvalin.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Calvalin.E3.Views.Monitoring;
using Flex.Deployment.Updater.Enums;
using Flex.Deployment.Updater.Util;

namespace Flex.Deployment.Updater
{
    public sealed class UpdateManager : IDisposable
    {
        #region Events
        public delegate void ApplicationExitEventHandler();

        public delegate void UpdateStateChangedEventHandler();

        /// <summary>
        /// BeginInvoke on this delegate runs CheckForUpdate off the caller's thread; the callback
        /// gets the delegate back from the AsyncResult so it can call EndInvoke.
        /// </summary>
        private delegate DeploymentConfigs CheckForUpdateDelegate();

        /// <summary>
        /// Wraps DownloadManager.DownloadFileAwaitAsync; EndInvoke hands back the returned Task,
        /// which the callback awaits, so the download outcome surfaces only after that await.
        /// </summary>
        private delegate Task DownloadUpdatesDelegate(IEnumerable<DownloadInfo> dis, CancellationToken cancellationToken, PauseTokenSource pts);

        public delegate void DownloadUpdateCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

        public event CheckForUpdateCompletedEventHandler CheckForUpdateCompleted;
        public event DownloadUpdateCompletedEventHandler DownloadUpdateCompleted;

        /// <summary>
        /// Static, so one subscription list is shared by every instance and raised by the static
        /// Exit method.
        /// </summary>
        public static event ApplicationExitEventHandler ApplicationExitEvent;
        public event UpdateStateChangedEventHandler UpdateStateChanged;
        #endregion

        #region Variable
        /// <summary>
        /// Assigned by each successful check callback; SetUpdateState reads it, so a check must
        /// have completed successfully before that method is called.
        /// </summary>
        private DeploymentConfigs _deploymentConfigs;
        public const string DocumentName = "Product Definitions";

        public readonly TimeSpan UpdateCheckTimeSpan;
        /// <summary>
        /// Together with the two infos below, null until a check finds a matching release;
        /// ClearReleaseInfo nulls all three at the start of every check.
        /// </summary>
        public UpdateCheckInfo AppUpdateCheckInfo { get; private set; }
        private UpdateCheckInfo DocUpdateCheckInfo { get; set; }
        private UpdateCheckInfo DocCompatibleUpdateCheckInfo { get; set; }
        private Uri ActivationUri { get; set; }

        private readonly XmlSchemaValidator _validator;
        private const string ValidatorName = "DeploymentConfigs.xsd";

        private CancellationTokenSource _cancellationTokenSource;
        private PauseTokenSource _pauseTokenSource;

        private bool _cancelled;
        /// <summary>
        /// The operation that is currently allowed to complete; InvokeOperationCompleted swaps it
        /// to null atomically, so only the first completion for it is posted.
        /// </summary>
        private AsyncOperation _asyncOp;

        /// <summary>
        /// Counts callers that have entered ClearUpdateManagerState and not yet left through
        /// CompleteUpdateManagerState; a value above 1 after incrementing means another operation
        /// is running.
        /// </summary>
        private int _call;

        public string ProductName { get; private set; }

        public EVersion AppCurrentVersion { get; private set; }

        /// <summary>
        /// Falls back to the persisted version when no check has produced an info in this session;
        /// the two document versions below work the same way.
        /// </summary>
        public EVersion AppUpdateVersion => AppUpdateCheckInfo?.Version ?? UserConfiguration.AppUpdateVersion;
        
        public EVersion DocCurrentVersion { get; private set; }
        public EVersion DocUpdateVersion => DocUpdateCheckInfo?.Version ?? UserConfiguration.DocUpdateVersion;
        public EVersion DocCompatibleUpdateVersion => DocCompatibleUpdateCheckInfo?.Version ?? UserConfiguration.DocCompatibleUpdateVersion;

        public string AppDownloadPath { get; private set; }
        public string DocDownloadPath { get; private set; }
        public string DocCompatibleDownloadPath { get; private set; }

        public HttpWebClient WebClient { get; }
        public DownloadManager DownloadManager { get; }
        /// <summary>
        /// Besides reporting progress, this value selects which checksums the download callback
        /// verifies, so UpdateAsync sets it before starting a download.
        /// </summary>
        public UpdateProgressState ProgressState { get; set; }
        private bool _isDisposed;
        private readonly IServiceLocator _serviceLocator;
        public readonly DeploymentUserConfiguration UserConfiguration;
        #endregion

        #region Constructor
        public UpdateManager(IServiceLocator serviceLocator, bool isFirstRun)
        {
            _serviceLocator = serviceLocator;
            UserConfiguration = new DeploymentUserConfiguration(serviceLocator);
            UpdateCheckTimeSpan = new TimeSpan(12, 0, 0);
            // Goes through the setter, so the restored state is written back to the configuration
            // and UpdateStateChanged is raised.
            UpdateState = UserConfiguration.UpdateState;

            WebClient = GetWebClient();
            _cancellationTokenSource = new CancellationTokenSource();
            DownloadManager = new DownloadManager(WebClient);
            // This setting is process-wide and applies to every connection made through
            // ServicePointManager, not just this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var appVersionInfo = _serviceLocator.Get<IApplicationVersionInformation>();

            // On first run the revision reported by the model library is stored first, so
            // GetDocCurrentVersion below returns that stored value.
            if (isFirstRun)
            {
                SetDocCurrentVersion();
            }

            DocCurrentVersion = GetDocCurrentVersion();
            ProductName = appVersionInfo.ProductName;
            AppCurrentVersion = appVersionInfo.Version;

            var currentBaseDir = AppDomain.CurrentDomain.BaseDirectory;
            var workingDir = Directory.GetCurrentDirectory();
            var appDataDir = appVersionInfo.AppDataDir;
            var userDataDir = appVersionInfo.UserDataDir;

            // Nulls and duplicates are removed so no path is probed twice; list order sets
            // priority, with the application base directory first.
            var schemaSearchDirs = new[] {currentBaseDir, workingDir, appDataDir, userDataDir}.Where(x => x != null).Distinct().ToList();

            // Takes the first directory that actually contains the schema file, or null when none
            // does.
            _validator = new XmlSchemaValidator(
                schemaSearchDirs.Select(dir => Path.Combine(dir, ValidatorName))
                    .Where(File.Exists).FirstOrDefault());
        }

        /// <summary>
        /// Clears the first-run and import flags and the saved project and document paths, but
        /// keeps the recorded update versions; ReinitializeUserConfigs also drops those.
        /// </summary>
        private void ResetUserConfigs()
        {
            UserConfiguration.IsFirstRun = false;
            UserConfiguration.ImportProductDefinitions = false;
            UserConfiguration.Remove("projectPath");
            UserConfiguration.Remove("docDownloadPath");
        }

        private void ReinitializeUserConfigs()
        {
            ResetUserConfigs();
            UserConfiguration.Remove("appUpdateVersion");
            UserConfiguration.Remove("docUpdateVersion");
            UserConfiguration.Remove("docCompatibleUpdateVersion");
        }

        /// <summary>
        /// Acts only on a start flagged as first run. If the recorded app update version differs
        /// from the running version, only the configuration is reset.
        /// </summary>
        public void FinalizeAfterUpdating()
        {
            if (!UserConfiguration.IsFirstRun)
                return;

            if (!UserConfiguration.AppUpdateVersion.Equals(AppCurrentVersion))
            {
                ResetUserConfigs();
                return;
            }

            // The import flag is set by UpdateAsync when a document package is downloaded together
            // with the app.
            if (UserConfiguration.ImportProductDefinitions)
            {
                var docPath = UserConfiguration.DocDownloadPath;
                if (!string.IsNullOrWhiteSpace(docPath))
                    _serviceLocator.Get<IApplicationContext>().ModelLibrary.ImportPkzipFile(docPath, false);
            }

            var projectPath = UserConfiguration.ProjectPath;
            // With no saved project, or a project file that no longer exists, no project is
            // opened; the configuration and the update state are still reset.
            if (!string.IsNullOrWhiteSpace(projectPath) && File.Exists(projectPath))
                _serviceLocator.Get<IProjectManager>().DoOpenProject(projectPath);
            ResetUserConfigs();
            // Written through the setter, so Unavailable is persisted and UpdateStateChanged
            // fires.
            UpdateState = UpdateState.Unavailable;
        }
        #endregion

        #region IsRunningInDevelopMode
        /// <summary>
        /// A version with any non-blank suffix counts as development mode, and CheckForUpdateAsync
        /// then fails at once.
        /// </summary>
        public bool IsRunningInDevelopMode => !string.IsNullOrWhiteSpace(AppCurrentVersion.Suffix);
        #endregion

        #region GetDeploymentConfig
        /// <summary>
        /// Deserializes into the generated deploymentConfigs type, then converts it into the
        /// DeploymentConfigs model through the importer.
        /// </summary>
        private static DeploymentConfigs GetDeploymentConfig(XmlReader reader)
        {
            var xs = new XmlSerializerFactory().CreateSerializer(typeof(deploymentConfigs));
            if(xs == null) throw new IOException("Could not create serializer");
            return DeploymentConfigsImporter.BuildDeploymentConfigs(
                (deploymentConfigs) xs.Deserialize(reader));
        }
        #endregion

        #region CancelAsync
        /// <summary>
        /// _cancelled is set first so completion arguments built afterwards report Cancelled;
        /// resetting the configuration clears IsFirstRun, which makes FinalizeAfterUpdating return
        /// early on the next start.
        /// </summary>
        public void CancelAsync()
        {
            _cancelled = true;
            ProgressState = UpdateProgressState.Canceled;
            WebClient.CancelAsync();
            _pauseTokenSource.Cancel();
            _cancellationTokenSource.Cancel();
            ResetUserConfigs();
        }
        #endregion

        #region CheckForUpdate
        /// <summary>
        /// Runs on the worker thread started by CheckForUpdateAsync and refreshes the current
        /// versions before fetching, so comparisons use the installed state.
        /// </summary>
        private DeploymentConfigs CheckForUpdate()
        {
            var appVersionInfo = _serviceLocator.Get<IApplicationVersionInformation>();

            DocCurrentVersion = GetDocCurrentVersion();
            ProductName = appVersionInfo.ProductName;
            AppCurrentVersion = appVersionInfo.Version;
            // A non-null test URL in the user configuration takes precedence over the URL supplied
            // by the application.
            ActivationUri = new Uri(UserConfiguration.TestApplicationUpdateUrl ?? appVersionInfo.ApplicationUpdateUrl);

            // DTD processing is prohibited and no resolver is set, so the downloaded document
            // cannot pull in external content.
            var settings = new XmlReaderSettings()
            {
                DtdProcessing = DtdProcessing.Prohibit,
                Async = true,
                CloseInput = true,
                IgnoreComments = true,
                XmlResolver = null
            };

            var doc = DownloadManager.XmlDocumentRead(ActivationUri, settings);

            // The signature is verified on the complete document before the signature elements are
            // stripped below.
            Cryptography.VerifyXmlFile(doc);

            // ToArray copies the live XmlNodeList first; removing nodes while enumerating the live
            // list would change it during the loop. The removal leaves only configuration content
            // for schema validation.
            foreach (var signatureNode in doc.GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#").OfType<XmlNode>().ToArray())
            {
                signatureNode.ParentNode?.RemoveChild(signatureNode);
            }

            // All validation messages are gathered and joined into a single exception, not just
            // the first one.
            var validationRemarks = _validator.Validate(doc).Select(r => r.Message).ToArray();
            if (validationRemarks.Any())
            {
                throw new XmlException("An error occurred while checking for updates. The deployment configuration file has invalid format:\n " + string.Join(" \n", validationRemarks));
            }

            // Only the first deploymentConfigs element is deserialized; any later ones are
            // ignored.
            var configNodes = doc.GetElementsByTagName("deploymentConfigs");
            if (configNodes.Count <= 0)
                throw new XmlException("An error occurred while checking for updates. The deployment configuration file could not be resolved.");

            return GetDeploymentConfig(new XmlNodeReader(configNodes[0]));
        }

        public void CheckForUpdateAsync()
        {
            CheckForUpdateAsync(null);
        }

        /// <summary>
        /// CreateOperation captures the caller's synchronization context, so the completion event
        /// is raised there, for example on a UI thread.
        /// </summary>
        private void CheckForUpdateAsync(object userToken)
        {
            AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(userToken);

            try
            {
                // This throws NotSupportedException while another operation is running. The
                // refusal is reported through the completion event without touching the running
                // operation or the call counter.
                ClearUpdateManagerState();
            }
            catch (Exception ex)
            {
                asyncOp.PostOperationCompleted(CheckForUpdateOperationCompleted, new CheckForUpdateCompletedEventArgs(null, ex, _cancelled, asyncOp.UserSuppliedState));
                return;
            }

            // Assigned only after the slot is claimed, so a refused call never replaces the
            // running operation.
            _asyncOp = asyncOp;

            ProgressState = UpdateProgressState.Started;

            try
            {
                ClearReleaseInfo();

                // Checked after ClearReleaseInfo, so development mode leaves all three infos null;
                // the exception goes through InvokeOperationCompleted, which releases the slot.
                if (IsRunningInDevelopMode)
                {
                    throw new InvalidOperationException(ProductName + " is running in Development Mode.");
                }

                var workerDelegate = new CheckForUpdateDelegate(CheckForUpdate);
                workerDelegate.BeginInvoke(CheckForUpdateAsyncCallback, asyncOp);
            }
            catch (Exception ex)
            {
                InvokeOperationCompleted(asyncOp, CheckForUpdateOperationCompleted, new CheckForUpdateCompletedEventArgs(null, ex, _cancelled, asyncOp.UserSuppliedState));
            }
        }

        /// <summary>
        /// Runs on the thread-pool thread that executed CheckForUpdate, not on the captured
        /// context.
        /// </summary>
        private void CheckForUpdateAsyncCallback(IAsyncResult result)
        {
            // Retrieve the delegate.
            var resultObj = result as AsyncResult;
            if (resultObj == null || !(resultObj.AsyncDelegate is CheckForUpdateDelegate worker) ||
                !(result.AsyncState is AsyncOperation asyncOp))
                return;

            Exception exception = null;

            var ucis = new List<UpdateCheckInfo>();

            try
            {
                _deploymentConfigs = worker.EndInvoke(result);

                // A configuration published after the last check discards the previously recorded
                // versions and resets the first-run and import state.
                if (_deploymentConfigs.PublishTimeStamp > UserConfiguration.LastDateOfUpdateCheck)
                {
                    ReinitializeUserConfigs();
                }

                var releaseInfo = _deploymentConfigs.Configs.GetLatestAppReleaseInfo();
                if (releaseInfo != null)
                {

                    // The update counts as available only when the release is strictly newer, e.g.
                    // installed 2.1 against release 2.3 gives true, while 2.3 against 2.3 gives
                    // false.
                    AppUpdateCheckInfo = new UpdateCheckInfo(releaseInfo, ReleaseType.App, releaseInfo.Version > AppCurrentVersion,
                        _deploymentConfigs.Configs.GetAppWhatsNew(AppCurrentVersion, releaseInfo.Version, ProductName), new InstallerArguments()
                        {
                            ShowLicenseAgreement = _deploymentConfigs.Configs.GetShowLicenseAgreementArg(AppCurrentVersion, releaseInfo.Version)
                        }, _deploymentConfigs.Configs.GetChangelogUri());
                    UserConfiguration.AppUpdateVersion = AppUpdateCheckInfo.Version;
                    ucis.Add(AppUpdateCheckInfo);

                    // The document release is looked up for the app version being updated to,
                    // whereas the compatible document below is looked up for the app version
                    // installed now.
                    releaseInfo = _deploymentConfigs.Configs.GetLatestDocReleaseInfo(AppUpdateCheckInfo.Version);
                    if (releaseInfo != null)
                    {
                        DocUpdateCheckInfo = new UpdateCheckInfo(releaseInfo, ReleaseType.Doc, releaseInfo.Version > DocCurrentVersion,
                            _deploymentConfigs.Configs.GetDocWhatsNew(DocCurrentVersion, releaseInfo.Version, DocumentName));
                        UserConfiguration.DocUpdateVersion = DocUpdateCheckInfo.Version;
                        ucis.Add(DocUpdateCheckInfo);
                    }
                }

                releaseInfo = _deploymentConfigs.Configs.GetLatestCompatibleDocReleaseInfo(AppCurrentVersion);
                if (releaseInfo != null)
                {
                    DocCompatibleUpdateCheckInfo = new UpdateCheckInfo(releaseInfo, ReleaseType.DocCompatible, releaseInfo.Version > DocCurrentVersion,
                        _deploymentConfigs.Configs.GetDocWhatsNew(DocCurrentVersion, releaseInfo.Version, DocumentName));
                    UserConfiguration.DocCompatibleUpdateVersion = DocCompatibleUpdateCheckInfo.Version;
                    ucis.Add(DocCompatibleUpdateCheckInfo);
                }

                // Stored in UTC and compared with the configuration's PublishTimeStamp on the next
                // check.
                UserConfiguration.LastDateOfUpdateCheck = DateTime.UtcNow;

                ProgressState = UpdateProgressState.Checked;

                // The setter raises UpdateStateChanged on this worker thread directly, not through
                // the captured context.
                UpdateState = GetUpdateState();
            }
            catch (Exception ex)
            {
                ProgressState = UpdateProgressState.Failed;
                exception = ex;
            }

            // ucis holds whatever infos were built before any exception, so a failed check can
            // still report some of them.
            InvokeOperationCompleted(asyncOp, CheckForUpdateOperationCompleted,
                new CheckForUpdateCompletedEventArgs(ucis, exception, _cancelled, asyncOp.UserSuppliedState));
        }

        /// <summary>
        /// With an app update available, the result is AllAvailable when both document infos are
        /// newer, AppAndDocCompatible or AppAndDoc when only one is, and AppAvailable otherwise.
        /// Without an app update, only the compatible document counts: DocAvailable or Unavailable.
        /// </summary>
        private UpdateState GetUpdateState() => AppUpdateCheckInfo?.IsUpdateAvailable ?? false
            ? DocCompatibleUpdateCheckInfo?.IsUpdateAvailable ?? false
                ? DocUpdateCheckInfo?.IsUpdateAvailable ?? false
                    ? UpdateState.UpdateAllAvailable
                    : UpdateState.UpdateAppAndDocCompatibleAvailable
                : DocUpdateCheckInfo?.IsUpdateAvailable ?? false
                    ? UpdateState.UpdateAppAndDocAvailable
                    : UpdateState.UpdateAppAvailable
            : DocCompatibleUpdateCheckInfo?.IsUpdateAvailable ?? false
                ? UpdateState.UpdateDocAvailable
                : UpdateState.Unavailable;

        #endregion

        #region UpdateAsync

        /// <summary>
        /// Only sets the flag; the running download and the completion callback observe it through
        /// the pause token.
        /// </summary>
        public void PauseUpdateAsync()
        {
            _pauseTokenSource.IsPaused = true;
        }

        public void ResumeUpdateAsync()
        {
            _pauseTokenSource.IsPaused = false;
        }

        public UpdateState UpdateState
        {
            get => _updateState;
            // Persists the new value before raising UpdateStateChanged, so handlers reading the
            // configuration see the new state.
            private set
            {
                _updateState = value;
                UserConfiguration.UpdateState = UpdateState;
                UpdateStateChanged?.Invoke();
            }
        }

        public bool IsUpdatePaused => _pauseTokenSource.IsPaused;

        private UpdateState _updateState;

        /// <summary>
        /// When the app release names an integrated version above Any, the document must be newer
        /// than that version. For example, integrated 5.0 with document 5.1 gives true. Otherwise
        /// the document is compared with the app release version itself.
        /// </summary>
        public bool UpdateDocWhileUpdatingApp =>
          (AppUpdateCheckInfo?.IntegratedVersion > EVersion.Any  && DocUpdateCheckInfo?.Version > AppUpdateCheckInfo.IntegratedVersion) ||
              (AppUpdateCheckInfo?.IntegratedVersion <= EVersion.Any && DocUpdateCheckInfo?.Version > AppUpdateCheckInfo.Version);

        /// <summary>
        /// Passing true for the flag, or having no app update, downloads only the compatible
        /// document package.
        /// </summary>
        public void UpdateAsync(bool updateDocCompatibleOnly)
        {
            if ((AppUpdateCheckInfo?.IsUpdateAvailable ?? false) && !updateDocCompatibleOnly)
            {
                if (UpdateDocWhileUpdatingApp)
                {
                    ProgressState = UpdateProgressState.AppAndDocDownloading;
                    // Persisted so the next start imports the document package in
                    // FinalizeAfterUpdating.
                    UserConfiguration.ImportProductDefinitions = true;
                    UpdateAsync(new[] { DocUpdateCheckInfo, AppUpdateCheckInfo }, null);
                }
                else
                {
                    ProgressState = UpdateProgressState.AppDownloading;
                    UpdateAsync(new[] { AppUpdateCheckInfo }, null);
                }
            }
            else
            {
                ProgressState = UpdateProgressState.DocDownloading;
                UpdateAsync(new[] { DocCompatibleUpdateCheckInfo }, null);
            }
        }

        /// <summary>
        /// Unlike the check, a refusal from ClearUpdateManagerState here propagates straight to the
        /// caller, before any operation is created.
        /// </summary>
        private void UpdateAsync(IEnumerable<UpdateCheckInfo> updateCheckInfos, object userToken)
        {
            ClearUpdateManagerState();
            AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(userToken);
            _asyncOp = asyncOp;
            try
            {
                // GetDownloadInfo records the file paths as a side effect; ToList forces it now,
                // so the paths exist before the callback verifies them.
                var dis = updateCheckInfos.Select(GetDownloadInfo).ToList();
                var workerDelegate = new DownloadUpdatesDelegate(DownloadManager.DownloadFileAwaitAsync);
                // Uses the token sources freshly created by ClearUpdateManagerState, so an earlier
                // cancel does not affect this download.
                workerDelegate.BeginInvoke(dis, _cancellationTokenSource.Token, _pauseTokenSource, DownloadUpdateAsyncCallback, asyncOp);
            }
            catch (Exception ex)
            {
                InvokeOperationCompleted(asyncOp, DownloadUpdateOperationCompleted, new AsyncCompletedEventArgs(ex, _cancelled, asyncOp.UserSuppliedState));
            }
        }

        /// <summary>
        /// Records where each package type will be saved; only the document path is persisted,
        /// because FinalizeAfterUpdating imports it after a restart.
        /// </summary>
        private DownloadInfo GetDownloadInfo(UpdateCheckInfo uci)
        {
            var di = new DownloadInfo(uci);
            switch (uci.Type)
            {
                case ReleaseType.App:
                    AppDownloadPath = di.FilePath;
                    break;
                case ReleaseType.Doc:
                    DocDownloadPath = di.FilePath;
                    UserConfiguration.DocDownloadPath = DocDownloadPath;
                    break;
                case ReleaseType.DocCompatible:
                    DocCompatibleDownloadPath = di.FilePath;
                    break;
            }
            return di;
        }

        /// <summary>
        /// Waits while paused, then awaits the task from EndInvoke so download errors surface in
        /// this try block.
        /// </summary>
        private async void DownloadUpdateAsyncCallback(IAsyncResult result)
        {
            // Retrieve the delegate.
            var resultObj = result as AsyncResult;
            if (resultObj == null || !(resultObj.AsyncDelegate is DownloadUpdatesDelegate worker) ||
                !(result.AsyncState is AsyncOperation asyncOp))
                throw new ArgumentNullException(nameof(result));

            Exception exception = null;

            try
            {
                await _pauseTokenSource.WaitWhilePausedAsync();
                await worker.EndInvoke(result);

                // Verification follows the ProgressState set in UpdateAsync; for example,
                // AppAndDocDownloading checks both the app and the document files.
                switch (ProgressState)
                {
                    case UpdateProgressState.AppAndDocDownloading:
                        Cryptography.VerifyFileChecksum(AppDownloadPath, AppUpdateCheckInfo.Checksum);
                        Cryptography.VerifyFileChecksum(DocDownloadPath, DocUpdateCheckInfo.Checksum);
                        break;
                    case UpdateProgressState.DocDownloading:
                        Cryptography.VerifyFileChecksum(DocCompatibleDownloadPath, DocCompatibleUpdateCheckInfo.Checksum);
                        break;
                    case UpdateProgressState.AppDownloading:
                        Cryptography.VerifyFileChecksum(AppDownloadPath, AppUpdateCheckInfo.Checksum);
                        break;
                }
            }
            catch (WebException)
            {
                exception = new WebException("Could not download new updates. There is a problem reaching update server.\n Please check your internet connection and try again later.");
                ProgressState = UpdateProgressState.Failed;
            }
            catch (Exception ex)
            {
                exception = ex;
                ProgressState = UpdateProgressState.Failed;
            }

            InvokeOperationCompleted(asyncOp, DownloadUpdateOperationCompleted,
                new AsyncCompletedEventArgs(exception, _cancelled, asyncOp.UserSuppliedState));
        }

        /// <summary>
        /// Rebuilds the three infos from the last downloaded configuration without what's-new text
        /// or installer arguments, and leaves the recorded update versions untouched.
        /// </summary>
        public void SetUpdateState()
        {
            DocCurrentVersion = GetDocCurrentVersion();
            var appVersionInfo = _serviceLocator.Get<IApplicationVersionInformation>();
            AppCurrentVersion = appVersionInfo.Version;
            var releaseInfo = _deploymentConfigs.Configs.GetLatestAppReleaseInfo();
            if (releaseInfo != null)
            {
                AppUpdateCheckInfo = new UpdateCheckInfo(releaseInfo, ReleaseType.App, releaseInfo.Version > AppCurrentVersion);

                releaseInfo = _deploymentConfigs.Configs.GetLatestDocReleaseInfo(AppUpdateCheckInfo.Version);
                if (releaseInfo != null)
                    DocUpdateCheckInfo = new UpdateCheckInfo(releaseInfo, ReleaseType.Doc, releaseInfo.Version > DocCurrentVersion);
            }

            releaseInfo = _deploymentConfigs.Configs.GetLatestCompatibleDocReleaseInfo(AppCurrentVersion);
            if (releaseInfo != null)
                DocCompatibleUpdateCheckInfo = new UpdateCheckInfo(releaseInfo, ReleaseType.DocCompatible, releaseInfo.Version > DocCurrentVersion);

            UpdateState = GetUpdateState();
        }

        /// <summary>
        /// The stored version wins unless it is default or Any; in that case the model library's
        /// document revision is used.
        /// </summary>
        private EVersion GetDocCurrentVersion()
        {
            var applicationContext = _serviceLocator.Get<IApplicationContext>();

            var storedDocCurrentVersion = UserConfiguration.DocCurrentVersion;
            return storedDocCurrentVersion == default(EVersion) || storedDocCurrentVersion == EVersion.Any ? applicationContext.ModelLibrary.GetDocumentRevision() : storedDocCurrentVersion;
        }

        private void SetDocCurrentVersion()
        {
            var applicationContext = _serviceLocator.Get<IApplicationContext>();
            UserConfiguration.DocCurrentVersion = applicationContext.ModelLibrary.GetDocumentRevision();
        }

        private void OnCheckForUpdateCompleted(CheckForUpdateCompletedEventArgs e)
        {
            CheckForUpdateCompleted?.Invoke(this, e);
        }

        private void CheckForUpdateOperationCompleted(object arg)
        {
            OnCheckForUpdateCompleted((CheckForUpdateCompletedEventArgs)arg);
        }


        private void OnDownloadUpdateCompleted(AsyncCompletedEventArgs e)
        {
            DownloadUpdateCompleted?.Invoke(this, e);
        }

        private void DownloadUpdateOperationCompleted(object arg)
        {
            OnDownloadUpdateCompleted((AsyncCompletedEventArgs)arg);
        }

        /// <summary>
        /// Only the caller whose operation is still current releases the slot and posts the result;
        /// a second completion for the same operation returns silently.
        /// </summary>
        private void InvokeOperationCompleted(AsyncOperation asyncOp, SendOrPostCallback callback, AsyncCompletedEventArgs eventArgs)
        {
            if (Interlocked.CompareExchange(ref _asyncOp, null, asyncOp) != asyncOp)
                return;

            CompleteUpdateManagerState();
            asyncOp?.PostOperationCompleted(callback, eventArgs);
        }

        /// <summary>
        /// Example: idle, _call goes from 0 to 1 and the call proceeds; a concurrent call raises it
        /// to 2, is decremented back to 1 and throws NotSupportedException.
        /// </summary>
        private void ClearUpdateManagerState()
        {
            if (AnotherCallInProgress(Interlocked.Increment(ref _call)))
            {
                CompleteUpdateManagerState();
                throw new NotSupportedException("Update is in progress.");
            }

            _cancellationTokenSource = new CancellationTokenSource();
            _pauseTokenSource = new PauseTokenSource();
            _cancelled = false;
        }
        #endregion

        #region UpdateStateText
        /// <summary>
        /// UpdateAllAvailable shows the compatible document version, the same text as
        /// UpdateAppAndDocCompatibleAvailable.
        /// </summary>
        public string UpdateStateText
        {
            get
            {
                switch (UpdateState)
                {
                    case UpdateState.UpdateAppAndDocAvailable:
                        return $"New version ({AppUpdateVersion}) of {ProductName} is available" + $"\nNew version ({DocUpdateVersion}) of {DocumentName} is available" + $"\nClick here to Update";
                    case UpdateState.UpdateAllAvailable:
                    case UpdateState.UpdateAppAndDocCompatibleAvailable:
                        return $"New version ({AppUpdateVersion}) of {ProductName} is available" + $"\nNew version ({DocCompatibleUpdateVersion}) of {DocumentName} is available" + $"\nClick here to Update";
                    case UpdateState.UpdateAppAvailable:
                        return $"New version ({AppUpdateVersion}) of {ProductName} is available" + "\nClick here to Update";
                    case UpdateState.UpdateDocAvailable:
                        return $"New version ({DocCompatibleUpdateVersion}) of {DocumentName} is available" + "\nClick here to Update";
                    default:
                        return "New updates might be available. Click here to check for updates";
                }
            }
        }

        /// <summary>
        /// Any state that includes an app update maps to MajorError; a document-only update maps to
        /// MinorError.
        /// </summary>
        public Status IndicatorUpdateState
        {
            get
            {
                switch (UpdateState)
                {
                    case UpdateState.UpdateAllAvailable:
                    case UpdateState.UpdateAppAvailable:
                    case UpdateState.UpdateAppAndDocAvailable:
                    case UpdateState.UpdateAppAndDocCompatibleAvailable:
                        return Status.MajorError;
                    case UpdateState.UpdateDocAvailable:
                        return Status.MinorError;
                    default:
                        return Status.Ok;
                }
            }
        }
        #endregion

        private void ClearReleaseInfo()
        {
            AppUpdateCheckInfo = null;
            DocUpdateCheckInfo = null;
            DocCompatibleUpdateCheckInfo = null;
        }

        private void CompleteUpdateManagerState()
        {
            Interlocked.Decrement(ref _call);
        }

        /// <summary>
        /// Greater than 1 because the counter already includes the caller that just incremented it.
        /// </summary>
        private static bool AnotherCallInProgress(int call) => call > 1;

        #region GetWebClient

        /// <summary>
        /// NoCacheNoStore makes each check fetch a fresh configuration; the User-Agent header is
        /// set to ProductName.
        /// </summary>
        private HttpWebClient GetWebClient()
        {
            return new HttpWebClient
            {
                CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore),
                Headers = { [HttpRequestHeader.UserAgent] = ProductName },
            };
        }
        #endregion

        public static void Exit() => ApplicationExitEvent?.Invoke();

        /// <summary>
        /// The flag makes repeated calls harmless; only the web client and the current cancellation
        /// source are disposed.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed) return;
            _isDisposed = true;
            WebClient.Dispose();
            _cancellationTokenSource.Dispose();
        }
    }
}
