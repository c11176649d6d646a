using System.Configuration;

namespace Calvalin.E3Gui.Properties
{
    /// <summary>
    /// The program's user settings (kept per user by the .NET settings provider); UpgradeRequired
    /// starts true so App carries an older version's settings over on the first start.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get { return (bool)this["UpgradeRequired"]; }
            set { this["UpgradeRequired"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsFirstRun
        {
            get { return (bool)this["IsFirstRun"]; }
            set { this["IsFirstRun"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OpenMostRecentProjectAtStartup
        {
            get { return (bool)this["OpenMostRecentProjectAtStartup"]; }
            set { this["OpenMostRecentProjectAtStartup"] = value; }
        }

        /// <summary> PMBus addresses scanned by "new from board"; 0x0C, the alert response address, is left out. </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0x01-0x0B,0x0D-0x7f")]
        public string ScanRange
        {
            get { return (string)this["ScanRange"]; }
            set { this["ScanRange"] = value; }
        }
    }
}
