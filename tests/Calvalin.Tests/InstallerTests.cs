/*
 * Checks the installer's path helpers and error-message lookup directly, with no installer
 * running: drive-root validation, appending the product folder with a fallback, and formatting
 * error codes.
 */
using System.Collections.Generic;
using Calvalin.E3.MSI.CustomBA;
using Calvalin.E3.MSI.CustomBA.Util;
using Xunit;

namespace Calvalin.Tests
{
    // The installer's Burn- and WPF-free parts; the wizard itself needs the Burn engine.
    public class InstallerTests
    {
        [Fact]
        public void RejectsARootedPathOnNoDrive()
        {
            // Only a path starting with a drive root such as "C:\\" passes; "/op" names no drive.
            Assert.False(InstallPath.CheckPathIsValid("/opt/App"));
        }

        [Fact]
        public void FixInstallPathAppendsTheFolderOnceAndFallsBackOnBadInput()
        {
            // A path that already ends in the folder is left as is; with a trailing backslash or
            // with none, the folder is added after a single backslash.
            Assert.Equal("/opt/Vendor\\App", InstallPath.FixInstallPath("/opt/Vendor\\App", "App", "def"));
            Assert.Equal("/opt/Vendor\\App", InstallPath.FixInstallPath("/opt/Vendor\\", "App", "def"));
            Assert.Equal("/opt/Vendor\\App", InstallPath.FixInstallPath("/opt/Vendor", "App", "def"));
            // The last-segment match is case-sensitive: "app" is not "App", so the folder is
            // appended again.
            Assert.Equal("/opt/Vendor\\app\\App", InstallPath.FixInstallPath("/opt/Vendor\\app", "App", "def"));
            // Empty input returns the default unchanged.
            Assert.Equal("def", InstallPath.FixInstallPath("", "App", "def"));
        }

        [Fact]
        public void ErrorMessagesShowTheFullCodeAndTheTextOfItsLowWord()
        {
            Assert.Equal("0x666 - Product version", ErrorMessage.GetErrorMessage(ErrorType.ProductVersionInstall));
            Assert.Equal("0x642 - Install userexit", ErrorMessage.GetErrorMessage(ErrorType.InstallUserExit));
            // This code has the same low word, 0x642, as InstallUserExit, so it gets that text
            // while the message still shows the full code.
            Assert.Equal("0x80070642 - Install userexit", ErrorMessage.GetErrorMessage(unchecked((int)0x80070642)));
            // An enum value with no lookup entry throws instead of giving a generic text.
            Assert.Throws<KeyNotFoundException>(() => ErrorMessage.GetErrorMessage((ErrorType)99));
        }
    }
}
