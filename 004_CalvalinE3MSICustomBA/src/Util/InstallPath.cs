/*
 * Validates and normalizes installation paths. A path is accepted only if it is non-blank, rooted,
 * resolvable by GetFullPath and starts with an existing drive root such as C:\. FixInstallPath
 * appends the folder name to the resolved directory and returns the default on any exception.
 */
using System;
using System.IO;
using System.Security;

namespace Calvalin.E3.MSI.CustomBA.Util {

    public static class InstallPath {

        public static bool CheckPathIsValid(string installPath) {
            if (string.IsNullOrWhiteSpace(installPath)) {
                return false;
            }
            // is absolute
            try {
                if (!System.IO.Path.IsPathRooted(installPath)) {
                    return false;
                }
                try {
                    // The result is discarded; the call only serves to throw on malformed or
                    // overlong paths.
                    System.IO.Path.GetFullPath(installPath);
                } catch (SecurityException) {
                    return false;
                } catch (System.IO.PathTooLongException) {
                    return false;
                } catch (NotSupportedException) {
                    return false;
                }
            } catch (ArgumentException) {
                return false;
            }

            // is disk
            var drives = System.IO.DriveInfo.GetDrives();
            var isDisk = false;
            foreach (var driver in drives) {
                // Matches the first three characters against each drive root, so "d:\Apps" matches
                // "D:\", while "C:" alone or a UNC path fails.
                if (installPath.Length >= 3 && string.Equals(driver.Name, installPath.Substring(0, 3), StringComparison.OrdinalIgnoreCase)) {
                    isDisk = true;
                }
            }
            if (!isDisk) {
                return false;
            }
            return true;
        }

        public static string FixInstallPath(string installpath, string folderName, string defaultPath) {
            try {
                string directory = System.IO.Path.GetFullPath(installpath);
                // A case-sensitive check: C:\Apps\E3 with folder E3 is returned unchanged.
                if (directory.EndsWith("\\" + folderName)) {
                    return directory;
                }
                if (directory.EndsWith("\\")) {
                    return directory + folderName;
                }
                return directory + "\\" + folderName;
            } catch (Exception) {
                return defaultPath;
            }
        }
    }
}
