/*
 * Derives the fall-time parameter from the TOFF_FALL bit field when the rail is not parallel, and
 * marks the parameter unavailable when it is. The phase hooks re-run that derivation when the
 * rail's phase count crosses between one and more than one: when the phase at index 1 is added, or
 * when removal leaves a single phase. The other hooks do nothing.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    internal class FallTimeMultiPhaseRampGainConverter : IParameterFromFieldsConverter, IRailFunctionInitializer
    {
        public void FromFields(Model.Interfaces.IConverterParameterData parameter)
        {
            IConverterParameterData<double> fallTime = parameter.Cast<double>();
            bool isParallel = CalculatedTimeConverterHelpers.IsParallel(parameter);
            // Availability is set before the early return, so a parallel rail still gets its flag
            // cleared.
            fallTime.IsAvailable = !isParallel;

            if (isParallel)
                return;

            // If there is no TOFF_FALL bit field, or it has no value, the Maybe chain yields an
            // empty value instead of throwing.
            fallTime.UserConfiguredValue =
                parameter
                    .GetBitFields("TOFF_FALL").MaybeFirst()
                    .Bind(bf => bf.MValue).Map(Conversion.Linear);
        }

        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
        }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            // Index 1 is the second phase, which is the point where the rail becomes multi-phase.
            if (rail.Phases.IndexOf(phase) == 1)
                foreach (var f in rf.GetParameter<double>("FALL_TIME"))
                    FromFields(new ConverterParameterData<double>(f, new ConverterBehaviorConstructor()));
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            if (rail.Phases.Count == 1)
                foreach (var f in rf.GetParameter<double>("FALL_TIME"))
                    FromFields(new ConverterParameterData<double>(f, new ConverterBehaviorConstructor()));
        }
    }
}
