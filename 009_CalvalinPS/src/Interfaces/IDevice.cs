/*
 * Describes one device. Solver passes every member except Efficiency to the optimiser.
 */
namespace Calvalin.PS.Interfaces
{
    public interface IDevice
    {
        double Vout { get; }
        double Iout { get; }
        double Dp { get; }
        double Efficiency { get; }
        int NumCurrentSharingDevices { get; }
        int[] Resolutions { get; }
        CurrentSharingMode CurrentSharingMode { get; }
        bool IsCentered { get; }
        bool IsFixed { get; }
    }
}
