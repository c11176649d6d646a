/*
 * Queries deployment configurations, each typed as Fpd or Pdf, for their release entries. The
 * public helpers find the newest Fpd entry, the Pdf entry that fits an Fpd version, the changelog
 * link, and data drawn from every entry between a current version and an update version. They all
 * rely on private helpers that first keep the configurations of one type and then search their
 * releases and release infos. Single lookups return null when nothing matches, and range queries
 * return an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Flex.Deployment.Updater.Enums;
using Calvalin.Util;

namespace Flex.Deployment.Updater {

    public static class DeploymentConfigsExtensions
    {
        public static ReleaseInfo GetLatestAppReleaseInfo(
            this IEnumerable<DeploymentConfig> deploymentConfigs) 
        {
            return deploymentConfigs.GetLatestReleaseInfo(ConfigType.Fpd);
        }
            
        public static ReleaseInfo GetLatestDocReleaseInfo(
            this IEnumerable<DeploymentConfig> deploymentConfigs, 
            EVersion appVersion) 
        {
            var dcs = deploymentConfigs.ToList();

            // If appVersion has no exact Fpd entry, version is null and the lifted comparison
            // below is false. The same happens for any value not greater than EVersion.Any, such
            // as the one the importer stores for a blank field. In both cases the newest Pdf entry
            // is returned.
            var releaseInfo = dcs.GetReleaseInfo(ConfigType.Fpd, appVersion);
            var version = releaseInfo?.LatestCompatibleVersion;

            return version > EVersion.Any 
                ? dcs.GetReleaseInfo(ConfigType.Pdf, releaseInfo.LatestCompatibleVersion)
                : dcs.GetLatestReleaseInfo(ConfigType.Pdf);
        }    

        private static IEnumerable<ReleaseInfo> GetAllLaterAppReleaseInfos(
            this IEnumerable<DeploymentConfig> deploymentConfigs,
            EVersion currentVersion, EVersion updateVersion) 
        {
            return deploymentConfigs.GetAllLaterReleaseInfos(currentVersion, updateVersion,
                ConfigType.Fpd);
        }

        private static IEnumerable<ReleaseInfo> GetAllLaterDocReleaseInfos(
            this IEnumerable<DeploymentConfig> deploymentConfigs,
            EVersion currentVersion, EVersion updateVersion)
        {
            return deploymentConfigs.GetAllLaterReleaseInfos(currentVersion, updateVersion,
                ConfigType.Pdf);
        }

        /// <summary>
        /// For each configuration of the type, this takes its highest-version Release and then that
        /// release's highest-version ReleaseInfo, but it returns only the first configuration's
        /// result. A first configuration with no releases yields null even if later ones have
        /// releases.
        /// </summary>
        private static ReleaseInfo GetLatestReleaseInfo(
            this IEnumerable<DeploymentConfig> deploymentConfigs, ConfigType type)
        {
            var deploymentConfigsList = deploymentConfigs
                .Where(dc => dc.Type == type)
                .ToList();         
            
            if (!deploymentConfigsList.Any())
                return null;

            return deploymentConfigsList
                .Select(dc => dc.Releases.OrderByDescending(r => r.Version).FirstOrDefault())
                .Select(r => r?.ReleaseInfos.OrderByDescending(ri => ri.Version).FirstOrDefault())
                .FirstOrDefault();            
        }

        /// <summary>
        /// The first branch matches GetLatestDocReleaseInfo. The fallback instead takes the release
        /// of the first Pdf configuration whose version matches appVersion by FunctionEquals, and
        /// returns that release's highest-version info. It returns null when there is no such
        /// release or no Pdf configuration.
        /// </summary>
        public static ReleaseInfo GetLatestCompatibleDocReleaseInfo(
            this IEnumerable<DeploymentConfig> deploymentConfigs, EVersion appVersion)
        {
            var deploymentConfigsList = deploymentConfigs.ToList();

            var appReleaseInfo = deploymentConfigsList.GetReleaseInfo(ConfigType.Fpd, appVersion);
            var latestCompatibleVersion = appReleaseInfo?.LatestCompatibleVersion;

            return latestCompatibleVersion > EVersion.Any 
                ? deploymentConfigsList.GetReleaseInfo(ConfigType.Pdf, appReleaseInfo.LatestCompatibleVersion)
                : deploymentConfigsList
                    .Where(dc => dc.Type == ConfigType.Pdf)
                    .Select(dc => dc.Releases.FirstOrDefault(r => appVersion.FunctionEquals(r.Version)))
                    .Select(r => r?.ReleaseInfos.OrderByDescending(ri => ri.Version).FirstOrDefault())
                    .FirstOrDefault();        
        }

        /// <summary>
        /// Matching happens in two stages. In each configuration, the first release whose version
        /// matches by FunctionEquals is chosen. Then an info is kept only if its own Version Equals
        /// version exactly, and the first such info across all configurations wins.
        /// </summary>
        private static ReleaseInfo GetReleaseInfo(this IEnumerable<DeploymentConfig> deploymentConfigs, 
            ConfigType type, EVersion version)
        {
            var deploymentConfigsList = deploymentConfigs
                .Where(dc => dc.Type == type)
                .ToList();

            if (!deploymentConfigsList.Any())
                return null;
            
            return deploymentConfigsList
                .Select(dc => dc.Releases.FirstOrDefault(r => version.FunctionEquals(r.Version)))
                .Where(r => r != null)
                .SelectMany(r => r.ReleaseInfos)
                .FirstOrDefault(ri => version.Equals(ri.Version));
        }

        /// <summary>
        /// Collects infos from every release of every configuration of the type where
        /// currentVersion &lt; Version &lt;= updateVersion. With versions A &lt; B &lt; C, current
        /// A and update C include B and C but not A. The result is evaluated lazily over the
        /// filtered list.
        /// </summary>
        private static IEnumerable<ReleaseInfo> GetAllLaterReleaseInfos(
            this IEnumerable<DeploymentConfig> deploymentConfigs,
            EVersion currentVersion, EVersion updateVersion, ConfigType type)
        {
            var deploymentConfigsList = deploymentConfigs
                .Where(dc => dc.Type == type)
                .ToList();

            if (!deploymentConfigsList.Any())
                return Enumerable.Empty<ReleaseInfo>();
                        
            return deploymentConfigsList
                .SelectMany(dc => dc.Releases)
                .SelectMany(r => r.ReleaseInfos)
                .Where(ri => ri.Version > currentVersion)
                .Where(ri => ri.Version <= updateVersion);
        }

        /// <summary>
        /// Returns the ChangelogUri of the first Fpd configuration, which may itself be null.
        /// </summary>
        public static Uri GetChangelogUri(this IEnumerable<DeploymentConfig> deploymentConfigs)
        {
            var deploymentConfigsList = deploymentConfigs
                .Where(dc => dc.Type == ConfigType.Fpd)
                .ToList();

            return deploymentConfigsList.Any()
                ? deploymentConfigsList
                    .Select(dc => dc.ChangelogUri)
                    .FirstOrDefault()
                : null;
        }

        /// <summary>
        /// True when any Fpd info after currentVersion, up to and including updateVersion, sets
        /// ShowLicenseAgreement. An update that jumps several versions therefore still gets the
        /// flag if any version it skips had it set.
        /// </summary>
        public static bool GetShowLicenseAgreementArg(
            this IEnumerable<DeploymentConfig> deploymentConfigs,
            EVersion currentVersion, EVersion updateVersion)
        {            
            return deploymentConfigs
                .GetAllLaterAppReleaseInfos(currentVersion, updateVersion)
                .Any(ri => ri.InstallerArgs.ShowLicenseAgreement);
        }

        /// <summary>
        /// Each key is built from name and the info's version. Two infos with the same version in
        /// the range produce the same key, and ToDictionary then throws ArgumentException.
        /// </summary>
        public static Dictionary<string, string> GetAppWhatsNew(
            this IEnumerable<DeploymentConfig> deploymentConfigs,
            EVersion currentVersion, EVersion updateVersion, string name)
        {
            return deploymentConfigs
                .GetAllLaterAppReleaseInfos(currentVersion, updateVersion)
                .Select(ri => new KeyValuePair<string, string>(
                    $"What's new in {name} {ri.Version}:", ri.WhatsNew))
                .ToDictionary(p => p.Key, p => p.Value);
        }

        /// <summary>
        /// Same as GetAppWhatsNew, but over Pdf release infos in the version range.
        /// </summary>
        public static Dictionary<string, string> GetDocWhatsNew(
            this IEnumerable<DeploymentConfig> deploymentConfigs,
            EVersion currentVersion, EVersion updateVersion, string name)
        {
            return deploymentConfigs
                .GetAllLaterDocReleaseInfos(currentVersion, updateVersion)
                .Select(ri => new KeyValuePair<string, string>(
                    $"What's new in {name} {ri.Version}:", ri.WhatsNew))
                .ToDictionary(p => p.Key, p => p.Value);
        }
    }
}
