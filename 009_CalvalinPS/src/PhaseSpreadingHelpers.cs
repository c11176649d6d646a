/*
 * Derives phase-spreading quantities from rail function parameters on a period split into 48
 * slots. These cover the pulse width Dp, offsets converted from degrees, per-phase current-sharing
 * offsets and the phase count. They also cover the allowed offset grids (resolutions), the choice
 * of grid for a given offset, and snapping a position to a grid. The evaluator, the greedy
 * optimizer and PhaseSpreading all read rail data through these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters.Types;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.PS.Interfaces;
using Calvalin.Util;

namespace Calvalin.PS
{
    public static class PhaseSpreadingHelpers
    {
        /// <summary>
        /// All offsets and Dp values are measured in these slots.
        /// </summary>
        public const int NumberOfVirtualPhaseSlots = 48;

        // This should be close to 16, since 16 is the max number of "physical" phase slots in a system.
        // It can be higher, but should be multiple of 16
        private const int DefaultNumberOfPhaseSlots = 16;
        public const int MaxSupportedResolutions = 2;

        private static int Round(double v)
        {
            return (int)Math.Round(v);
        }

        private static int Truncate(double v)
        {
            return (int)Math.Truncate(v);
        }

        public static double GetDp(this IRailFunction rf)
        {
            var vin = rf.GetFirstOrDefaultValue<double>("VIN");
            var vout = rf.GetFirstOrDefaultValue<double>("VOUT");
            var efficiency = rf.GetFirstOrDefaultValue<double>("EFFICIENCY") / 100;
            // Width in slots: VIN 12, VOUT 1.2 and EFFICIENCY 90 give 48*1.2/(12*0.9) ≈ 5.33.
            return NumberOfVirtualPhaseSlots * vout / (vin * efficiency);
        }

        public static int GetOffset(this IRailFunction railFunction)
        {
            return Round(railFunction.GetFirstOrDefaultValue<double>("PHASE_OFFSET") * NumberOfVirtualPhaseSlots / 360);
        }

        public static IEnumerable<int> GetCurrentSharingOffsets(this IRailFunction rf, int res)
        {
            var numPhases = rf.GetNumberOfPhases();
            var round = GetCurrentSharingRounding(rf);
            // Spreads phases evenly on the grid, then scales to slots: 3 phases at res 16 give 0,
            // 5.33 and 10.67, which rounding turns into 0, 5, 11 and then 0, 15, 33 (truncating
            // gives 0, 15, 30).
            return Enumerable.Range(0, numPhases).Select(x => (double)(x * res) / numPhases).Select(o => round(o) * NumberOfVirtualPhaseSlots / res);
        }

        private static Func<double, int> GetCurrentSharingRounding(IRailFunction rf)
        {
            switch (rf.GetCurrentSharingMode())
            {
                case CurrentSharingMode.Rounding: return Round;

                case CurrentSharingMode.Truncating: return Truncate;

                // Any other mode value throws.
                default: throw new InvalidOperationException("Unknown current sharing mode");
            }
        }

        /// <summary>
        /// PHASE_PER_DEVICE = 2 means 1 device consists of 2 phases
        /// </summary>
        public static int GetPhasePerDevice(this IRailFunction rf)
        {
            if (!rf.SupportsParameter("PHASE_PER_DEVICE"))
            {
                return 1;
            }
            return rf.GetFirstOrDefaultValue<int>("PHASE_PER_DEVICE");
        }

        public static int GetNumberOfPhases(this IRailFunction rf)
        {
            if (rf.Parent == null)
            {
                // A rail function without a parent counts as having no phases.
                return 0;
            }
            // e.g. 2 rail phases with PHASE_PER_DEVICE 2 give 4.
            return ((IRail)rf.Parent).Phases.Count * rf.GetPhasePerDevice();
        }

        public static bool IsCentered(this IRailFunction rf)
        {
            return rf.SupportsParameter("CENTER") && rf.GetFirstOrDefaultValue<bool>("CENTER");
        }

        public static CurrentSharingMode GetCurrentSharingMode(this IRailFunction rf)
        {
            var mode = rf.GetParameter<bool>("CS_TRUNCATING_MODE");
            // When CS_TRUNCATING_MODE is absent, Rounding applies.
            return mode.Map(p => p.Value ? CurrentSharingMode.Truncating : CurrentSharingMode.Rounding).FromMaybe(CurrentSharingMode.Rounding);
        }

        public static int GetClosestValidOffset(this IRailFunction rf, int pos)
        {
            if (!rf.GetParameterValue<bool>("INTERLEAVE_ENABLED").FromMaybe(true))
            {
                return 0;
            }

            // Rescales with rounding: Map(7, 48, 16) = round(2.33) = 2.
            int Map(int r, int fromScale, int toScale)
            {
                return (int)Math.Round((double) r * toScale / fromScale);
            }

            double Diff(int scale)
            {
                // Error of representing pos on the given grid, as a fraction of the period.
                return Math.Abs(pos / (double)NumberOfVirtualPhaseSlots - (double)Map(pos, NumberOfVirtualPhaseSlots, scale) / scale);
            }


            var availableResolutions = rf.GetResolutions(rf.GetNumberOfPhases()).Where(res => res > 0).ToList();

            // With two grids, the one with the smaller error wins, and ties go to the second.
            var resolution = availableResolutions.Count > 1 ? (Diff(availableResolutions[0]) < Diff(availableResolutions[1]) ? availableResolutions[0] : availableResolutions[1])
                : availableResolutions[0];

            // Snaps through the grid and back: pos 7 at resolution 16 maps to 2, then back to 6.
            return Map(Map(pos, NumberOfVirtualPhaseSlots, resolution), resolution, NumberOfVirtualPhaseSlots);
        }

        public static int[] GetResolutions(this IRailFunction rf, int numberOfPhases)
        {
            // Defaults to a 16-step grid and no second one, and PHASE_OFFSET_RESOLUTION entries
            // override them.
            var res = new int[MaxSupportedResolutions] { DefaultNumberOfPhaseSlots, 0 };

            foreach (var p in rf.GetParameter<ParameterObject>("PHASE_OFFSET_RESOLUTION"))
            {
                foreach (var value in p.MValue)
                {
                    foreach (var i in Enumerable.Range(0, MaxSupportedResolutions))
                    {
                        // Index i is read under the key of its decimal string, and later entries
                        // overwrite earlier ones.
                        foreach (var r in value.GetValue<int>(i.ToString()))
                            res[i] = r;
                    }
                }
            }

            // offsets must be a multiple of numPhases
            var filtered = res.Select(r => r % numberOfPhases == 0 ? r : 0).ToArray();
            // If no grid is a multiple of the phase count, the unfiltered values are returned: 3
            // phases with {16, 0} give {16, 0}, while {24, 16} gives {24, 0}.
            if (!filtered.Any(r => r > 0))
            {
                return res;
            }

            return filtered;
        }

        public static int GetResolutionFromOffset(this IRailFunction rf, int offset)
        {
            var filtered = rf.GetResolutions(rf.GetNumberOfPhases()).Where(r => r > 0).ToList();

            // A single grid is used for every offset.
            if (filtered.IsSingle())
            {
                return filtered[0];
            }

            foreach (var r in filtered)
            {
                // The first grid whose step divides the offset wins: with {16, 24}, offset 6 gives
                // 16 (step 3), and offset 2 gives 24 (step 2).
                if (offset % (NumberOfVirtualPhaseSlots / r) == 0)
                {
                    return r;
                }
            }

            // When no step divides the offset, the first grid applies.
            return filtered.First();
        }
    }
}
