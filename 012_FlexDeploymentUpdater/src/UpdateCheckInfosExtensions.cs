using Calvalin.Util;
using Flex.Deployment.Updater.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Flex.Deployment.Updater
{
    /// <summary>
    /// Extension class that provides UpdateCheckInfo based functionalities.
    /// </summary>
    public static class UpdateCheckInfosExtensions
    {
        /// <summary>
        /// Indicates whether a new application update is available.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>true if an update is available else false.</returns>
        public static bool IsAppUpdateAvailable(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.IsUpdateAvailable(ReleaseType.App);
        }

        /// <summary>
        /// Indicates whether a new compatible documentation update is available.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>false if no UpdateCheckInfo found with ReleaseType.DocCompatible else a boolean indicating whether an update is available or not.</returns>
        public static bool IsDocCompatibleUpdateAvailable(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.IsUpdateAvailable(ReleaseType.DocCompatible);
        }

        /// <summary>
        /// Indicates whether a new documentation update is available.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>true if an update is available else false.</returns>
        public static bool IsDocUpdateAvailable(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.IsUpdateAvailable(ReleaseType.Doc);
        }

        /// <summary>
        /// All the private lookups below share one rule: take the first UpdateCheckInfo whose Type
        /// matches and fall back to a default when none matches. An empty collection always yields
        /// that default, and a null collection throws.
        /// </summary>
        private static bool IsUpdateAvailable(this IEnumerable<UpdateCheckInfo> updateCheckInfos, ReleaseType type)
        {
            // Only the first entry of the given type counts; later duplicates are ignored. A
            // missing entry and an entry whose IsUpdateAvailable is false both give false, so
            // callers cannot tell them apart.
            return updateCheckInfos.FirstOrDefault(uci => uci.Type == type)?.IsUpdateAvailable ?? false;
        }

        /// <summary>
        /// Provides the app update download Uri.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>null if no UpdateCheckInfo found with ReleaseType.App else the UpdateUri.</returns>
        public static Uri GetAppUpdateUri(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.GetUpdateUri(ReleaseType.App);
        }

        /// <summary>
        /// Provides the doc update download Uri.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>null if no UpdateCheckInfo found with ReleaseType.DocCompatible else the UpdateUri.</returns>
        public static Uri GetDocCompatibleUpdateUri(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.GetUpdateUri(ReleaseType.DocCompatible);
        }

        private static Uri GetUpdateUri(this IEnumerable<UpdateCheckInfo> updateCheckInfos, ReleaseType type)
        {
            // This returns the UpdateUri even when IsUpdateAvailable is false, so a non-null Uri
            // alone does not mean an update is pending.
            return updateCheckInfos.FirstOrDefault(uci => uci.Type == type)?.UpdateUri;
        }

        /// <summary>
        /// Provides the version of the update available for app.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>If no update is available EVersion.Any else the updated EVersion.</returns>
        public static EVersion GetAppUpdatedVersion(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            // Unlike the Uri and size helpers, there is a plain Doc variant here as well as
            // DocCompatible; they look up different entries and may return different versions.
            return updateCheckInfos.GetUpdatedVersion(ReleaseType.App);
        }

        /// <summary>
        /// Provides the version of the update available for doc.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>If no update is available EVersion.Any else the updated EVersion.</returns>
        public static EVersion GetDocUpdatedVersion(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.GetUpdatedVersion(ReleaseType.Doc);
        }

        /// <summary>
        /// Provides the version of the update available for doc.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>If no update is available EVersion.Any else the updated EVersion.</returns>
        public static EVersion GetDocCompatibleUpdatedVersion(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.GetUpdatedVersion(ReleaseType.DocCompatible);
        }

        private static EVersion GetUpdatedVersion(this IEnumerable<UpdateCheckInfo> updateCheckInfos, ReleaseType type)
        {
            // EVersion.Any is returned both when no entry of the type exists and when the entry's
            // Version is null. Callers compare against EVersion.Any rather than null.
            return updateCheckInfos.FirstOrDefault(uci => uci.Type == type)?.Version ?? EVersion.Any;
        }

        /// <summary>
        /// Provides the App installer file size.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>0 if no UpdateCheckInfo found with ReleaseType.App else the installer file size.</returns>
        public static long GetAppDownloadSize(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.GetDownloadSize(ReleaseType.App);
        }

        /// <summary>
        /// Provides the Doc installer file size.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>0 if no UpdateCheckInfo found with ReleaseType.DocCompatible else the installer file size.</returns>
        public static long GetDocCompatibleDownloadSize(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.GetDownloadSize(ReleaseType.DocCompatible);
        }

        private static long GetDownloadSize(this IEnumerable<UpdateCheckInfo> updateCheckInfos, ReleaseType type)
        {
            // 0 stands for "no entry"; a real entry whose size is 0 looks the same, so check
            // availability separately before showing a size.
            return updateCheckInfos.FirstOrDefault(uci => uci.Type == type)?.DownloadSize ?? 0;
        }

        /// <summary>
        /// Provides the what's new information for App update.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>null if no UpdateCheckInfo found with ReleaseType.App else the what's new info.</returns>
        public static IDictionary<String, String> GetAppWhatsNew(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.GetWhatsNew(ReleaseType.App);
        }

        /// <summary>
        /// Provides the what's new information for Doc update.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>null if no UpdateCheckInfo found with ReleaseType.Doc else the what's new info.</returns>
        public static IDictionary<String, String> GetDocWhatsNew(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.GetWhatsNew(ReleaseType.Doc);
        }

        /// <summary>
        /// Provides the what's new information forDoc update
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>null if no UpdateCheckInfo found with ReleaseType.DocCompatible else the what's new info.</returns>
        public static IDictionary<String, String> GetDocCompatibleWhatsNew(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            return updateCheckInfos.GetWhatsNew(ReleaseType.DocCompatible);
        }

        private static IDictionary<String, String> GetWhatsNew(this IEnumerable<UpdateCheckInfo> updateCheckInfos, ReleaseType type)
        {
            // This may be null either because no entry matched or because the entry has no
            // dictionary; callers must null-check before enumerating.
            return updateCheckInfos.FirstOrDefault(uci => uci.Type == type)?.WhatsNewDic;
        }

        /// <summary>
        /// Provides the change log information for app update.
        /// </summary>
        /// <param name="updateCheckInfos">Collection of UpdateCheckInfo objects</param>
        /// <returns>null if no UpdateCheckInfo found with ReleaseType.App else the change log uri.</returns>
        public static Uri GetChangelogUri(this IEnumerable<UpdateCheckInfo> updateCheckInfos)
        {
            // Only the App entry supplies a changelog Uri; documentation entries are never
            // consulted here.
            return updateCheckInfos.FirstOrDefault(uci => uci.Type == ReleaseType.App)?.ChangelogUri;
        }
    }
}
