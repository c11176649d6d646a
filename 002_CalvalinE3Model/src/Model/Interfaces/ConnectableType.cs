/*
 * Connectable kinds: supply, PIM, IBC, POL and LDO product kinds, or load input.
 */
namespace Calvalin.E3.Model.Model.Interfaces
{
    public enum ConnectableType
    {
        Supply,
        PIM,
        IBC,
        POL,
        LDO,
        LoadInput
    }
}
