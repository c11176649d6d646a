/*
 * Pairs offsets in 48ths of a period with rail functions. The list is built either from solver
 * offsets matched by position against the system's rail functions, or from each rail's
 * PHASE_OFFSET in degrees.
 */
using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.PS.Interfaces
{
    public class PhaseSpreadingResult
    {
        public readonly List<RailOffset> RailOffsets;

        public PhaseSpreadingResult(IEnumerable<int> offsets, ISystemFunction phaseSpreadingFunction)
        {
            RailOffsets = new List<RailOffset>();
            var i = 0;
            foreach (var offset in offsets)
            {
                // Offsets are matched by position, so their order must follow RailFunctions.
                RailOffsets.Add(new RailOffset{Offset = offset, RailFunction = phaseSpreadingFunction.RailFunctions[i++]});
            }
        }

        public PhaseSpreadingResult(ISystemFunction phaseSpreadingFunction)
        {
            RailOffsets = new List<RailOffset>();
            foreach (var f in phaseSpreadingFunction.RailFunctions)
            {
                // Degrees to slots: 90 gives 12, and 100 gives 13.33, which rounds to 13.
                var iPhaseOffset = f.GetFirstOrDefaultValue<double>("PHASE_OFFSET") * PhaseSpreadingHelpers.NumberOfVirtualPhaseSlots / 360;
                RailOffsets.Add(new RailOffset{Offset = (int)Math.Round(iPhaseOffset), RailFunction = f});
            }
        }
    }

    public class RailOffset
    {
        public int Offset;
        public IRailFunction RailFunction;
    }
}
