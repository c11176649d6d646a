/*
 * Each mode is passed to the optimiser as its integer value, 1 or 2.
 */
namespace Calvalin.PS.Interfaces
{
    public enum CurrentSharingMode
    {
        Rounding = 1,
        Truncating = 2
    }
}
