using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
    /// <summary>
    /// BMR469 specific convertion for RAIL_DEFINITION parameter of Multi-output product.
    /// IParameterToFieldsConverter        : RAIL_DEFINITION => PHASE_ID, NUM_OF_PHASES
    /// IRailFunctionInitializer : NUM_OF_PHASES => RAIL_DEFINITION
    /// </summary>
    internal class Bmr469RailDefinitionConverter : IParameterToFieldsConverter, IRailFunctionInitializer
    {
        /// <summary>
        /// Sets PHASE_ID and NUM_OF_PHASES fields.
        /// Supports bitfields for the two phases; one for each phase.
        /// Bitfield 1: PHASE_ID so that for an output of three phases, the bit field value of the phases is [0, 2, 1],
        ///             for an output containing four phases, the bit field value of the phases is [0, 2, 1, 3].
        /// Bitfield 2: Number of phases for current output
        /// </summary>
        /// <param name="parameter">Model parameter with class ref to Rail/Rail Function</param>
        public void ToFields(IConverterParameterData parameter)
        {
            // Only parameters attached to a rail function carry a rail whose phases can be
            // written; anything else is left untouched.
            if (parameter.RailFunction == null)
            {
                return;
            }

            // The phase fields are written only while converting NUM_OF_PHASES, so other
            // parameters of the same rail function don't rewrite them.
            if (!"NUM_OF_PHASES".Equals(parameter.ModelClass.Name))
            {
                return;
            }

            var railData = parameter.RailFunction.Rail;
            // The count is taken once before the loop, so every phase gets the same total, and
            // that total feeds both GetPhaseId and NUM_OF_PHASES.
            var phaseCount = railData.Phases.Count();
            var phaseIndex = 0;
            foreach (var phase in railData.Phases)
            {
                // A phase without a GCB_CONFIG register, or a register without either bit field,
                // is skipped silently, but phaseIndex still advances so the IDs of later phases
                // keep their place.
                foreach (var cmdReg in phase.FindRegister("GCB_CONFIG"))
                {
                    foreach (var phaseIdBitField in cmdReg.FindBitField("PHASE_ID"))
                    {
                        phaseIdBitField.Value = new[] {GetPhaseId(phaseIndex, phaseCount)};
                    }

                    foreach (var numPhasesBitField in cmdReg.FindBitField("NUM_OF_PHASES"))
                    {
                        // The field holds the count minus one, so one phase is stored as 0 and
                        // four phases as 3. With no phases the loop body never runs, so the
                        // unchecked wrap of -1 is never written.
                        numPhasesBitField.Value = new[] {unchecked((byte) (phaseCount - 1))};
                    }
                }
                
                // The index counts every phase in order, including phases that had no matching
                // register.
                phaseIndex++;
            }
        }

        /// <summary>
        /// Given a number of phases, updates NUM_OF_PHASES to be consistent.
        /// </summary>
        /// <param name="rail">Rail.</param>
        /// <param name="rf">Rail Function.</param>
        /// <param name="phase">New Phase.</param>
        public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
        {
            IModel model = rail.Root;
            // The parameter values are already restored during undo/redo or loading, so
            // recomputing them here would overwrite the restored state.
            if (model.UndoRedoInProgress || model.UnserialisationInProgress)
            {
                return;
            }

            int numPhases = rail.Phases.Count;
            rf.SetParameterValue("NUM_OF_PHASES", numPhases);
            
            // reset interleaving settings
            // reset interleaving number to zero
            rf.SetParameterValue("INTERLEAVE_NUMBER", 0);
            
            // if the rail group is multi-rail and this rail is not the first output,
            // set interleave position to 8, otherwise to 0
            foreach (var railGroup in ((IModelElement) rail).GetAncestor<IRailGroup>())
            {
                // A rail that belongs to no rail group gets no INTERLEAVE_POSITION value, but both
                // fields are still forced below.
                var interleavePosition = railGroup.IsMultiRail && !rail.IsFirstOutput()
                                             ? 8
                                             : 0;

                rf.SetParameterValue("INTERLEAVE_POSITION", interleavePosition);
            }

            // The fields are forced after both values are set, so the bit fields reflect the reset
            // interleave values as well as the new count.
            rf.ForceToFields<int>("INTERLEAVE_NUMBER");
            rf.ForceToFields<int>("INTERLEAVE_POSITION");
        }

        /// <summary>
        /// Given a number of phases, updates NUM_OF_PHASES to be consistent.
        /// </summary>
        /// <param name="rail">Rail.</param>
        /// <param name="rf">Rail Function.</param>
        /// <param name="phase">Phase to be removed.</param>
        public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
        {
            IModel model = rail.Root;
            // The same guard as PhaseAdded applies. Removal only updates the count and leaves the
            // interleaving settings as they are.
            if (model.UndoRedoInProgress || model.UnserialisationInProgress)
            {
                return;
            }

            int numPhases = rail.Phases.Count;
            rf.SetParameterValue("NUM_OF_PHASES", numPhases);
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        /// <param name="rail"></param>
        /// <param name="rf"></param>
        /// <param name="phase"></param>
        public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
        {
        }

        /// <summary>
        /// Calculates the phase ID of the new phase when multi phases are used.
        /// If the parameter only supports one Phase, always return index.
        /// </summary>
        /// <param name="index">index of the new phase.</param>
        /// <param name="numPhases">Total number of phases in the rail.</param>
        /// <returns>The phase ID.</returns>
        private static byte GetPhaseId(int index, int numPhases)
        {
            // Even indexes fill the lower half and odd indexes start at ceil(numPhases/2). For 4
            // phases, index 0→0, 1→2, 2→1, 3→3; for 3 phases, the IDs are 0, 2, 1. With one phase
            // the result is always 0.
            return unchecked((byte) ((index % 2) * ((numPhases + 1) / 2) + index / 2));
        }
    }
}
