/*
 * Read-only view of one permutation: four count values and the total cost of that combination.
 */
namespace Calvalin.LC.Interfaces
{
    public interface ILoadPermutation
    {
        int ModuleCap1Count { get; }
        int ModuleCap2Count { get; }
        int LoadCap1Count { get; }
        int LoadCap2Count { get; }
        double TotalCost { get; }
    }
}
