/*
 * Converts regulator-optimisation progress percentages into CapOptResult reports for an outer
 * reporter. Each report carries the fixed outer progress and permutation given at construction.
 * Solution reports are dropped, and cancellation is read from the outer reporter.
 */
using Calvalin.LC.Interfaces;

namespace Calvalin.LC
{
    internal class RegOptProgressReporter : IRegOptProgressReporter
    {
        private readonly ICapOptProgressReporter _capOptReporter;
        private int _currentProgress;
        private readonly int _capOptProgress;
        private readonly ILoadPermutation _permutation;

        public RegOptProgressReporter(ICapOptProgressReporter reporter, int capOptProgress, ILoadPermutation permutation)
        {
            _capOptReporter = reporter;
            _capOptProgress = capOptProgress;
            _permutation = permutation;
            _currentProgress = 0;
        }

        public void ReportProgressSolution(Util.IFunctionResult<RegOptProgressData> functionResult)
        {
            //Ignore
        }

        public void ReportProgress(System.Collections.Generic.IEnumerable<System.Tuple<double, double>> functionResult, int percent)
        {
            // Forwards only strictly rising percentages. Starting from 0, the sequence 10, 10, 5,
            // 20 sends reports for 10 and 20 only.
            if (percent <= _currentProgress) return;
            _capOptReporter.ReportProgress(new CapOptResult
            {
                CapOptProgress = _capOptProgress,
                RegOptProgress = percent,
                Permutation = _permutation
            });
            _currentProgress = percent;
        }

        public bool Canceled => _capOptReporter.Canceled;
    }
}
