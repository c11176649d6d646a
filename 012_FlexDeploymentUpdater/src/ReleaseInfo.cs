using System;
using Calvalin.Util;

namespace Flex.Deployment.Updater
{
    /// <summary>
    /// Holds information about Release like UpdateUri and Version
    /// </summary>
    public class ReleaseInfo
    {
        /// <summary>
        /// Version related to ReleaseInfo Object
        /// </summary>
        public readonly EVersion Version;

        /// <summary>
        /// Uri pointing to the update installer
        /// </summary>
        public readonly Uri UpdateUri;

        /// <summary>
        /// Indicates installer file size
        /// </summary>
        public readonly long DownloadSize;

        /// <summary>
        /// Indicates changelog information related to update installer file
        /// </summary>
        public readonly string WhatsNew;

        /// <summary>
        /// Checksum object used to validate the installer
        /// </summary>
        public readonly Checksum Checksum;

        /// <summary>
        /// Arguments used during the installation
        /// </summary>
        public readonly InstallerArguments InstallerArgs;

        /// <summary>
        /// Integrated version of the release
        /// </summary>
        public readonly EVersion IntegratedVersion;

        /// <summary>
        /// Latest version of the release compatible with the current version
        /// </summary>
        public readonly EVersion LatestCompatibleVersion;

        /// <summary>
        /// Initializes a new instance of the ReleaseInfo class
        /// <param name="version">Version related to ReleaseInfo Object</param>
        /// <param name="updateUri">Uri pointing to the update installer</param>
        /// <param name="downloadSize">Indicates installer file size in bytes</param>
        /// <param name="whatsNew">Indicates changelog information related to update installer file</param>
        /// <param name="checksum">Checksum object used to validate the installer</param>
        /// <param name="installerArgs">Arguments used during the installation</param>
        /// <param name="integratedVersion">Integrated version of the release</param>
        /// <param name="latestCompatibleVersion">Latest version of the release compatible with the current version</param>
        /// </summary>
        public ReleaseInfo(EVersion version, Uri updateUri, long downloadSize, string whatsNew, Checksum checksum, InstallerArguments installerArgs, EVersion integratedVersion, EVersion latestCompatibleVersion)
        {
            // No argument is checked, so any field may be null, and DownloadSize may be zero or
            // negative; consumers must handle these cases themselves.
            Version = version;
            UpdateUri = updateUri;
            DownloadSize = downloadSize;
            WhatsNew = whatsNew;
            Checksum = checksum;
            InstallerArgs = installerArgs;
            // IntegratedVersion and LatestCompatibleVersion are kept apart from Version, so a
            // release can name which other versions it pairs with without changing its own
            // version.
            IntegratedVersion = integratedVersion;
            LatestCompatibleVersion = latestCompatibleVersion;
        }

        /// <summary>
        /// Copy ctor
        /// </summary>
        protected ReleaseInfo(ReleaseInfo ri)
        {
            // Only references are copied, so the copy shares the same Checksum and
            // InstallerArguments objects with the source; changing their settable properties
            // through one instance is seen by the other.
            Version = ri.Version;
            UpdateUri = ri.UpdateUri;
            DownloadSize = ri.DownloadSize;
            WhatsNew = ri.WhatsNew;
            Checksum = ri.Checksum;
            InstallerArgs = ri.InstallerArgs;
            IntegratedVersion = ri.IntegratedVersion;
            LatestCompatibleVersion = ri.LatestCompatibleVersion;
        }
    }
}
