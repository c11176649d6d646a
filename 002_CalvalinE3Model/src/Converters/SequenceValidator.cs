using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// Checks a power sequence: rail functions grouped by their step, in the order the steps run
    /// for the given transition (ExternalSequencingInitializer).
    /// </summary>
    public static class SequenceValidator
    {
        /// <summary>
        /// Two kinds of error, each naming the rail function the error belongs to first:
        /// <list type="bullet">
        /// <item>a load input whose pre-conditions for this transition (names of other inputs of
        /// the same load that must make the transition before it) are fed by a rail function that
        /// does not come at an earlier step than the one feeding the input itself;</item>
        /// <item>a rail feeding another rail (its power source) that does not power up at an
        /// earlier step, or power down at a later step, than the rail it feeds (SourceError, the
        /// source first).</item>
        /// </list>
        /// Rail functions outside the sequence are not checked.
        /// </summary>
        public static IEnumerable<ISequenceError> ValidateSequence(IEnumerable<IEnumerable<IRailFunction>> sequence,
            PowerTransitionState state)
        {
            var steps = new Dictionary<IRail, int>();
            var railFunctions = new Dictionary<IRail, IRailFunction>();
            var step = 0;
            foreach (var group in sequence)
            {
                foreach (var rf in group)
                {
                    foreach (var rail in rf.GetAncestor<IRail>())
                    {
                        steps[rail] = step;
                        railFunctions[rail] = rf;
                    }
                }
                step++;
            }

            var errors = new List<ISequenceError>();
            foreach (var rail in steps.Keys)
            {
                var rf = railFunctions[rail];

                foreach (var loadInput in rail.GetPowerSinks<ILoadInput>())
                {
                    var preConditions = state == PowerTransitionState.PowerUp
                        ? loadInput.PowerUpSequencePreConditions
                        : loadInput.PowerDownSequencePreConditions;
                    if (preConditions == null || !preConditions.Any())
                        continue;

                    var otherInputs = loadInput.GetAncestor<ILoad>()
                        .Map(l => l.LoadInputs.Where(li => !ReferenceEquals(li, loadInput)))
                        .FromMaybe(Enumerable.Empty<ILoadInput>());
                    foreach (var preInput in otherInputs.Where(li =>
                                 preConditions.Contains(li.Name) || preConditions.Contains(li.ModelClass.Name)))
                    {
                        foreach (var preRail in preInput.GetPowerSource<IRail>())
                        {
                            if (preRail == rail || !steps.ContainsKey(preRail))
                                continue;
                            if (steps[preRail] >= steps[rail])
                                errors.Add(new SequenceError(loadInput, preInput, rf, railFunctions[preRail]));
                        }
                    }
                }

                foreach (var sinkRail in rail.GetPowerSinks<IRail>())
                {
                    if (sinkRail == rail || !steps.ContainsKey(sinkRail))
                        continue;
                    var inOrder = state == PowerTransitionState.PowerUp
                        ? steps[rail] < steps[sinkRail]
                        : steps[rail] > steps[sinkRail];
                    if (!inOrder)
                        errors.Add(new SequenceError(null, null, rf, railFunctions[sinkRail], true));
                }
            }

            return errors;
        }
    }
}
