/*
 * Callback for RegulatorOptimizeAsync: one method receives solution results, another receives
 * pairs of doubles with a completion percentage, and Canceled is polled.
 */
using System;
using System.Collections.Generic;
using Calvalin.Util;

namespace Calvalin.LC.Interfaces
{
    public interface IRegOptProgressReporter
    {
        void ReportProgressSolution(IFunctionResult<RegOptProgressData> functionResult);
        void ReportProgress(IEnumerable<Tuple<double, double>> functionResult, int percent);
        bool Canceled { get; }
    }
}
