/*
 * Plain data holder that pairs a load permutation and regulator result with a goal flag and two
 * integer progress values.
 */
namespace Calvalin.LC.Interfaces
{
    public class CapOptResult
    {
        public ILoadPermutation Permutation { get; set; }
        public RegulatorSettingsResult RegOptResult { get; set; }
        public bool GoalAchieved { get; set; }
        public int RegOptProgress { get; set; }
        public int CapOptProgress { get; set; }
    }
}
