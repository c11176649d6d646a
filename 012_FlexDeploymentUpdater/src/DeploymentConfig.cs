/*
 * Models release data taken from deployment configuration. A Release groups the ReleaseInfo
 * entries under one version. UpdateCheckInfo extends a ReleaseInfo with the result of an update
 * check: the release type, whether an update is available, a changelog link and a dictionary of
 * what's-new texts.
 */
using Calvalin.Util;
using Flex.Deployment.Updater.Enums;
using System;
using System.Collections.Generic;

namespace Flex.Deployment.Updater
{
    public class Release
    {
        public EVersion Version { get; set; }
        /// <summary>
        /// This is a public field, not a property; the importer fills it with a list that has
        /// already been built.
        /// </summary>
        public IEnumerable<ReleaseInfo> ReleaseInfos;
    }

    public class UpdateCheckInfo : ReleaseInfo
    {
        public readonly ReleaseType Type;
        public readonly bool IsUpdateAvailable;
        public readonly Uri ChangelogUri;
        public readonly IDictionary<string, string> WhatsNewDic;

        public UpdateCheckInfo(ReleaseInfo releaseInfo, ReleaseType type, bool available,
            IDictionary<string, string> whatsNewDic = null, Uri changelogUri = null) : base(releaseInfo)
        {
            Type = type;
            IsUpdateAvailable = available;
            WhatsNewDic = whatsNewDic;
            ChangelogUri = changelogUri;
        }

        /// <summary>
        /// Unlike the first constructor, this one rebuilds the base from the individual values of
        /// releaseInfo, so that args replaces its installer arguments.
        /// </summary>
        public UpdateCheckInfo(ReleaseInfo releaseInfo, ReleaseType type, bool available,
            IDictionary<string, string> whatsNewDic, InstallerArguments args, Uri changelogUri = null)
            : base(releaseInfo.Version, releaseInfo.UpdateUri, releaseInfo.DownloadSize, 
                  releaseInfo.WhatsNew, releaseInfo.Checksum, args, releaseInfo.IntegratedVersion,
                  releaseInfo.LatestCompatibleVersion)
        {
            Type = type;
            IsUpdateAvailable = available;
            WhatsNewDic = whatsNewDic;
            ChangelogUri = changelogUri;
        }
    }
}
