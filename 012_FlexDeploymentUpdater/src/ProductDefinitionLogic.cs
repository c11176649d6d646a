/*
 * Holds the updater's saved per-user settings and the small data carriers passed between update
 * checks and downloads. DeploymentUserConfiguration reads and writes each setting by key in the
 * "deployment" user section it gets from the service locator, and typed reads fall back to a
 * default when the value is missing. DownloadInfo turns an UpdateCheckInfo into a target file in
 * the temp folder and records how many bytes already sit there. The event-args classes carry
 * download progress and check results, and CheckForUpdateCompletedEventArgs throws the stored
 * error or cancellation when Result is read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System;
using Calvalin.E3.ParameterConfiguration.Interface;
using Calvalin.Util;
using Calvalin.Util.Interfaces;
using Calvalin.Util.Fibers;
using Calvalin.Cmm;
using System.Xml.Linq;
using System.Xml.Schema;
using Flex.Deployment.Updater.Enums;
using Calvalin.E3.ViewModel.Utils;

namespace Flex.Deployment.Updater
{
    public class DeploymentUserConfiguration
    {
        private readonly IServiceLocator _serviceLocator;

        public DeploymentUserConfiguration(IServiceLocator sl)
        {
            _serviceLocator = sl;
        }

        public void Remove(string name)
        {
            Section.Remove(name);
        }

        /// <summary>
        /// The section is fetched again on every access and never cached, so each property get or
        /// set goes through the service locator.
        /// </summary>
        private ISection Section
        {
            get
            {
                return _serviceLocator.GetUserSection("deployment");
            }
        }

        public DateTime LastDateOfUpdateCheck
        {
            // A missing or unreadable value reads as default(DateTime), which is
            // DateTime.MinValue; the other typed properties use the same FromMaybe fallback.
            get { return Section.GetDateTimeM("lastDateOfUpdateCheck").FromMaybe(default(DateTime)); }
            set { Section.Set("lastDateOfUpdateCheck", value); }
        }

        public EVersion AppUpdateVersion
        {
            get { return Section.GetEVersionM("appUpdateVersion").FromMaybe(default(EVersion)); }
            set { Section.Set("appUpdateVersion", value); }
        }

        public EVersion DocUpdateVersion
        {
            get { return Section.GetEVersionM("docUpdateVersion").FromMaybe(default(EVersion)); }
            set { Section.Set("docUpdateVersion", value); }
        }
        
        public EVersion DocCompatibleUpdateVersion
        {
            get { return Section.GetEVersionM("docCompatibleUpdateVersion").FromMaybe(default(EVersion)); }
            set { Section.Set("docCompatibleUpdateVersion", value); }
        }

        public string DocDownloadPath
        {
            get { return Section.GetString("docDownloadPath"); }
            set { Section.Set("docDownloadPath", value); }
        }

        public EVersion DocCurrentVersion
        {
            get { return Section.GetEVersionM("docCurrentVersion").FromMaybe(default(EVersion)); }
            set { Section.Set("docCurrentVersion", value); }
        }

        public string ProjectPath
        {
            get { return Section.GetString("projectPath"); }
            set { Section.Set("projectPath", value); }
        }

        public bool IsFirstRun
        {
            get { return Section.GetBoolM("isFirstRun").FromMaybe(false); }
            set { Section.Set("isFirstRun", value); }
        }

        public bool ImportProductDefinitions
        {
            get { return Section.GetBoolM("importProductDefinitions").FromMaybe(false); }
            set { Section.Set("importProductDefinitions", value); }
        }
        
        public UpdateState UpdateState
        {
            // The state is stored as the enum name text, and missing or unparsable text yields
            // UpdateState.None. Enum.TryParse also accepts numeric text, so a stored number
            // becomes that enum value even when no member is defined for it.
            get { UpdateState r; return !Enum.TryParse(Section.GetString("updateState"), out r) ? UpdateState.None : r; }
            set { Section.Set("updateState", value.ToString()); }
        }

        /// <summary>
        /// This property has no setter, so its value only comes from whatever is already stored in
        /// the section.
        /// </summary>
        public string TestApplicationUpdateUrl
        {
            get
            {
                return Section.GetString("testApplicationUpdateUrl");
            }
        }
    }

    public class DownloadFileProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public readonly long BytesReceived;
        public readonly long TotalBytesToReceive;
        /// <summary>
        /// The speed arrives as preformatted text, not as a number.
        /// </summary>
        public readonly string DownloadSpeed;
        public readonly object Type;

        public DownloadFileProgressChangedEventArgs(int progressPercentage, object userToken, long bytesReceived, long totalBytesToReceive, string downloadSpeed, object type)
            : base(progressPercentage, userToken)
        {
            BytesReceived = bytesReceived;
            TotalBytesToReceive = totalBytesToReceive;
            DownloadSpeed = downloadSpeed;
            Type = type;
        }
    }

    public class DownloadInfo
    {
        public readonly Uri DownloadUri;
        public readonly string FilePath;
        public readonly object Type;
        public readonly long Offset;

        public DownloadInfo(UpdateCheckInfo uci)
        {
            DownloadUri = uci.UpdateUri;
            // The name is the checksum value plus the extension of the URI path. For example, a
            // checksum "ab12" and a URI ending in "/setup.msi" give "ab12.msi" in the temp folder,
            // so the same update always maps to the same file.
            var fileName = uci.Checksum.Value + Path.GetExtension(DownloadUri.LocalPath);
            FilePath = Path.Combine(Path.GetTempPath(), fileName);
            Type = uci.Type;
            // Offset is the size of any file already at that path, or 0 when there is none.
            Offset = GetExistingFileLength(FilePath);
        }

        private static long GetExistingFileLength(string path)
        {

            // Any failure to open the file, such as it not existing or access being denied, is
            // swallowed and reported as 0 bytes.
            try
            {
                using (var fs = File.OpenRead(path))
                {
                    // The seek does not change the result, because the returned length comes from
                    // fs.Length either way.
                    fs.Seek(fs.Length, SeekOrigin.Begin);
                    return fs.Length;
                }
            }
            catch
            {
                return 0;
            }
        }
    }

    public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly IEnumerable<UpdateCheckInfo> _result;

        public CheckForUpdateCompletedEventArgs(IEnumerable<UpdateCheckInfo> result, Exception error, bool cancelled, object userState) :
            base(error, cancelled, userState)
        {
            _result = result;
        }

        public IEnumerable<UpdateCheckInfo> Result
        {
            get
            {
                // If the operation failed, this throws a TargetInvocationException wrapping Error;
                // if it was cancelled, it throws an InvalidOperationException. Callers should
                // check Error and Cancelled before reading the result.
                RaiseExceptionIfNecessary();
                return _result;
            }
        }
    }

    public class DeploymentConfig
    {
        public ConfigType Type { get; set; }
        public IEnumerable<Release> Releases { get; set; }
        public Uri ChangelogUri { get; set; }
    }

    public class DeploymentConfigs
    {
        /// <summary>
        /// Both values are set once in the constructor, and the enumerable is kept as the same
        /// reference that was passed in.
        /// </summary>
        public readonly IEnumerable<DeploymentConfig> Configs;
        public readonly DateTime PublishTimeStamp;

        public DeploymentConfigs(DateTime ts, IEnumerable<DeploymentConfig> configs)
        {
            Configs = configs;
            PublishTimeStamp = ts;
        }
    }
}
