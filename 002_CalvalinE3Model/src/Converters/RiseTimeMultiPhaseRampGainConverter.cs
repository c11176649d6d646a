/*
 * Keeps the rise time and its bit fields consistent. On a parallel rail the rise time is encoded
 * into the MULTI_PHASE_RAMP_GAIN fields; otherwise it is tied to TON_RISE. In both cases the
 * parameter value is then recomputed through the ramp gain helper. The phase hooks re-run the
 * conversion when the second phase is added, and when removal leaves one phase. The removal case
 * applies only to parameters whose ramp gain field was user-configured.
 */
using System;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
    internal class RiseTimeMultiPhaseRampGainConverter : IParameterFromFieldsConverter, IRailFunctionInitializer
    {
        public void FromFields(IConverterParameterData parameter)
        {
            bool isParallel = CalculatedTimeConverterHelpers.IsParallel(parameter);
            // Parallel mode decides which bit field backs the rise time.
            string elementName = isParallel ? "MULTI_PHASE_RAMP_GAIN" : "TON_RISE";
            var bitFields = parameter.GetBitFields(elementName).ToArray();

            // With no matching bit field there is nothing to convert, so the value stays as it is.
            if (bitFields.IsEmpty())
                return;

            IConverterParameterData<double> p = parameter.Cast<double>();

            if (isParallel)
            {
                // An empty rise time yields an empty Maybe, which clears the user-configured value
                // on every field.
                Maybe<byte[]> mMPRG = CalculatedTimeConverterHelpers.RiseTimeToMultiPhaseRampGain(p)
                    .Map(mprg => Conversion.UnsignedInteger(mprg, bitFields.First().ModelClass.Length));
                foreach (var bf in bitFields)
                    bf.UserConfiguredValue = mMPRG;
            }
            else
            {
                // Since parallel locked <-> unlocked orthogonal transitions might interfere, we need to support setting the bit
                // field value of TON_RISE to its last committed value from our side
                double fieldValue = p.GetFieldValue<double>("RISE_TIME").FromMaybe(0);
                double oldBitValue = Conversion.Linear(bitFields.First().Value);
                // When the field still matches the committed value but the bit field differs from
                // it by more than 1e-6, the field is pulled back to the bit value. Otherwise, if
                // the user configured the field, its value is pushed into every bit field.
                if (Math.Abs(fieldValue - p.Value) < 1e-06 && Math.Abs(oldBitValue - p.Value) > 1e-06)
                    p.SetFieldValue("RISE_TIME", oldBitValue);
                else if (((IConverterParameterData)p).GetField<double>("RISE_TIME").Any(f => f.UserConfigured))
                    foreach (var bf in bitFields)
                        bf.Value = bf.ModelClass.FromDoubleValue(fieldValue);
            }

            // This runs after either branch, so Value reflects the fields just written.
            p.Value = CalculatedTimeConverterHelpers.MultiPhaseRampGainToRiseTime(p);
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
            if (rail.Phases.IndexOf(phase) == 1)
                foreach (var p in rf.GetParameter<double>("RISE_TIME"))
                    FromFields(new ConverterParameterData<double>(p, new ConverterBehaviorConstructor()));
        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            if (rail.Phases.Count == 1)
                foreach (var p in rf.GetParameter<double>("RISE_TIME").Filter(p => BitFieldUserConfigured(p, "MULTI_PHASE_RAMP_GAIN")))
                    FromFields(new ConverterParameterData<double>(p, new ConverterBehaviorConstructor()));
        }

        private static bool BitFieldUserConfigured(IParameter p, string name)
        {
            return p.GetBitFields(name).Any(bf => bf.UserConfigured);
        }
    }
}
