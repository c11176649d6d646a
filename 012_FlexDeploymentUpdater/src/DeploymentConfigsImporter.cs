/*
 * Converts the deserialized types deploymentConfigs, release and releaseInfo into the updater's
 * model: a DeploymentConfigs holding the publish timestamp and one DeploymentConfig per
 * configuration, each with its parsed releases and release infos. Parsing is strict, so an unknown
 * id, a malformed version, URL or download size throws. Missing optional values are replaced with
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Flex.Deployment.Updater.Enums;
using Calvalin.Util;

namespace Flex.Deployment.Updater
{
    public static class DeploymentConfigsImporter
    {
        /// <summary>
        /// A blank or whitespace changelogUrl becomes a null ChangelogUri instead of being passed
        /// to the Uri constructor, which would throw.
        /// </summary>
        public static DeploymentConfigs BuildDeploymentConfigs(deploymentConfigs dcs)
        {
            return new DeploymentConfigs(dcs.publishTimeStamp, dcs.configurations
                .Select(dc => new DeploymentConfig
                {
                    Type = ParseConfigType(dc.id),
                    Releases = ParseReleases(dc.releases),
                    ChangelogUri = string.IsNullOrWhiteSpace(dc.changelogUrl)
                    ? null
                    : new Uri(dc.changelogUrl)
                }));
        }

        /// <summary>
        /// Both "PDF" and "PDeF" map to Pdf. The match is case-sensitive, so "fpd" throws
        /// FormatException.
        /// </summary>
        private static ConfigType ParseConfigType(string name)
        {
            switch (name)
            {
                case "FPD":
                    return ConfigType.Fpd;
                case "PDF":
                case "PDeF":
                    return ConfigType.Pdf;
                default:
                    throw new FormatException("Unknown Deployment Configuration Type '" + name + "'");
            }
        }        

        private static IEnumerable<Release> ParseReleases(IEnumerable<release> releases)
        {
            return releases
                .Select(release => new Release
                {
                    ReleaseInfos = ParseReleaseInfos(release.releaseInfo),
                    Version = EVersion.Parse(release.version)
                })
                .ToList();
        }

        /// <summary>
        /// A missing hashing algorithm becomes "SHA256". Missing installer arguments mean no
        /// license agreement. A blank integratedVersion or latestCompatibleVersion becomes
        /// EVersion.Any. The checksum element, version, updateUrl and downloadSize are read without
        /// fallbacks.
        /// </summary>
        private static IEnumerable<ReleaseInfo> ParseReleaseInfos(IEnumerable<releaseInfo> ris)
        {
            return ris.Select(releaseInfo => new ReleaseInfo(
                    EVersion.Parse(releaseInfo.version),
                    new Uri(releaseInfo.updateUrl),
                    long.Parse(releaseInfo.downloadSize),
                    releaseInfo.whatsNew,
                    new Updater.Checksum
                    {
                        Value = releaseInfo.checksum.Value,
                        HashingAlgorithm = releaseInfo.checksum.hashingAlgorithm ?? "SHA256"
                    },
                    new InstallerArguments
                    {
                        ShowLicenseAgreement = releaseInfo.installerArgs?.showLicenseAgreement ?? false
                    },
                    string.IsNullOrWhiteSpace(releaseInfo.integratedVersion)
                    ? EVersion.Any
                    : EVersion.Parse(releaseInfo.integratedVersion),
                    string.IsNullOrWhiteSpace(releaseInfo.latestCompatibleVersion)
                    ? EVersion.Any
                    : EVersion.Parse(releaseInfo.latestCompatibleVersion)
                ))
                .ToList();
        }
    }
}
