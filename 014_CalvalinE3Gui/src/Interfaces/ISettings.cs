namespace Calvalin.E3
{
    /// <summary>
    /// The program's settings as its commands read them (not the PMBus transport's ISettings).
    /// </summary>
    public interface ISettings
    {
        /// <summary> PMBus addresses to scan, e.g. "0x01-0x0B,0x0D-0x7f" (see PMBusScanner.ParseScanRange). </summary>
        string ScanRange { get; }
    }
}
