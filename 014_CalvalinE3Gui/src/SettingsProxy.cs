/*
 * Exposes the scan range by reading the application Settings on each access.
 */
using Calvalin.E3;
using Calvalin.Util;
using Calvalin.Util.Interfaces;
using Calvalin.E3Gui.Properties;

namespace Calvalin.E3Gui
{
    class SettingsProxy : ISettings
    {
        public string ScanRange
        {
            get { return Settings.Default.ScanRange; }
        }
    }
}
