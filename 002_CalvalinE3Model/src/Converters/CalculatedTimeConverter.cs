/*
 * Computes a double-valued time parameter from a bitfield and recomputes rise and fall times on a
 * rail function when its phase count crosses between one and two. FromFields picks the bitfield,
 * reads the calculated time through CalculatedTimeConverterHelpers and writes it into the
 * parameter. The phase hooks wrap every RISE_TIME and FALL_TIME parameter in converter data and
 * feed it back through FromFields. The other lifecycle hooks do nothing.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
namespace Calvalin.E3.Model.Converters
{
    internal class CalculatedTimeConverter : IParameterFromFieldsConverter, IRailFunctionInitializer
    {
        #region IFromFieldsConverter

        public void FromFields(IConverterParameterData parameter)
        {
            var outputParameter = parameter.Cast<double>();
            // A parameter without a TON_RISE bitfield falls back to TOFF_FALL, with no check that
            // TOFF_FALL exists.
            var bitfieldName = parameter.HasBitField("TON_RISE") ? "TON_RISE" : "TOFF_FALL";
            outputParameter.Value = CalculatedTimeConverterHelpers.GetCalculatedTime(parameter, bitfieldName);
        }

        #endregion

        #region IRailFunctionInitializer

        public void RailFunctionAdded(IRail rail, IRailFunction rf) { }
        public void RemovingRailFunction(IRail rail, IRailFunction rf) { }
        public void RailFunctionRemoved(IRail rail, IRailFunction rf) { }

        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            // Recalculation runs only when the new phase sits at index 1, the second position in
            // the rail's phase list.
            if (rail.Phases.IndexOf(phase) == 1) //UPDATE CALCULATED_TIME ON PHASE INSERTED
            {
                foreach (var parameter in rf.GetParameter<double>("RISE_TIME"))
                {
                    // Each parameter gets its own wrapper, so FromFields can cast it and store the
                    // recalculated value in it.
                    FromFields(new ConverterParameterData<double>(parameter, new ConverterBehaviorConstructor()));
                }

                foreach (var parameter in rf.GetParameter<double>("FALL_TIME"))
                {
                    FromFields(new ConverterParameterData<double>(parameter, new ConverterBehaviorConstructor()));
                }
            }

        }

        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase) { }

        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            // Recalculation runs only when the removal leaves exactly one phase.
            if (rail.Phases.Count == 1) //UPDATE CALCULATED_TIME ON PHASE REMOVED
            {
                foreach (var parameter in rf.GetParameter<double>("RISE_TIME"))
                {
                    FromFields(new ConverterParameterData<double>(parameter, new ConverterBehaviorConstructor()));
                }

                foreach (var parameter in rf.GetParameter<double>("FALL_TIME"))
                {
                    FromFields(new ConverterParameterData<double>(parameter, new ConverterBehaviorConstructor()));
                }
            }
        }

        #endregion
    }
}
