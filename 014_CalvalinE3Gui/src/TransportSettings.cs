using Calvalin.PMBus.Transport.Interfaces;

namespace Calvalin.E3Gui
{
    /// <summary>
    /// The PMBus transport's settings for the program's scans: no retries and no verification read
    /// (a scan only reads).
    /// </summary>
    public class TransportSettings : ISettings
    {
        public int PMBusMaxNumberOfRetries => 0;

        public bool PMBusWriteDoVerificationRead => false;
    }
}
