/*
 * Progress record for one candidate regulator setting, carrying its stability flag, goal values
 * and the settings, regulator and load-step result behind them. Candidates are ordered so that
 * better ones compare as smaller.
 */
using System;
using Calvalin.Util;

namespace Calvalin.LC.Interfaces
{
    public class RegOptProgressData : IComparable<RegOptProgressData>
    {
        public bool IsStable;
        public double FrequencyDomainGoal;
        public double TotalGoal1, TotalGoal2;
        public RegulatorSettings RegulatorSettings;
        public Regulator Regulator;
        public LoadStepResult LoadStepResult;

        public RegOptProgressData()
        {
            IsStable = true;
            FrequencyDomainGoal = 0;
        }

        /// <summary>
        /// If this is good, it is negative.
        /// If other is good, it is positive.
        /// </summary>
        public int CompareTo(RegOptProgressData other)
        {
            // Stability decides first. If only one side is stable, that side sorts first, whatever
            // its goals. `other` must be non-null because its fields are read directly.
            if (IsStable && !other.IsStable) return -1;
            if (!IsStable && other.IsStable) return 1;
            // When both sides are unstable, the smaller FrequencyDomainGoal sorts first. For
            // example, goals of 2.0 and 3.0 give -1.
            if (!IsStable && !other.IsStable) return FrequencyDomainGoal.CompareTo(other.FrequencyDomainGoal);
            // When both sides are stable, the TotalGoal2 comparison is handed to Ordering.Join
            // ahead of the TotalGoal1 comparison.
            return
                Ordering.Join(new[]
                {
                    TotalGoal2.CompareTo(other.TotalGoal2),
                    TotalGoal1.CompareTo(other.TotalGoal1)
                });
        }
    }
}
