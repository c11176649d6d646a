/*
 * Lists three Nlr modes: single-level, two-level and hysteretic.
 */
namespace Calvalin.LC.Interfaces
{
    public enum NlrMode
    {
        SingleLevel,
        TwoLevel,
        Hysteretic
    }
}
