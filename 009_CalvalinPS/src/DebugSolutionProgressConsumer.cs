/*
 * Serves as an IProgress<ISolution> sink for solver reports and records the time of day, in
 * milliseconds, when it is constructed.
 */
using System;
using Calvalin.PS.Interfaces;

namespace Calvalin.PS
{
    public class DebugSolutionProgressConsumer : IProgress<ISolution>
    {
        private readonly double _startTime = DateTime.Now.TimeOfDay.TotalMilliseconds;

        public void Report(ISolution sol)
        {
        }
    }
}
