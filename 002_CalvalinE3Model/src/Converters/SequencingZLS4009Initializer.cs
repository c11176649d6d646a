/*
 * Acts as both a rail-function initializer and a system-function initializer. On the rail side, it
 * stores an entry under IDelayFallTimesHandler when a rail function is added and removes it on
 * removal. After each phase change, it sets USE_DELAY_FALL_TIMES to true only when the enclosing
 * rail group holds exactly one device. On the system-function side, adding a rail function runs
 * the read-only rise-time converter over its rise-time parameters.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
namespace Calvalin.E3.Model.Converters
{
    internal class SequencingZLS4009Initializer : IRailFunctionInitializer, ISystemFunctionInitializer
    {
        public void RailFunctionAdded(IRail rail, IRailFunction rf)
        {
            // The Has check stops repeated additions from setting the entry twice; a plain object
            // is the stored value.
            if (!rf.Has<IDelayFallTimesHandler>())
                rf.Set<IDelayFallTimesHandler, object>(new object());
        }

        public void RemovingRailFunction(IRail rail, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(IRail rail, IRailFunction rf)
        {
            if (rf.Has<IDelayFallTimesHandler>())
                rf.Remove<IDelayFallTimesHandler, object>();
        }

        public void PhaseAdded(IRail rail, IRailFunction railFunction, IPhase phase)
        {
            // Runs after the phase is added, so the device count reflects the new state.
            SetUseDelayFallTimes(rail, railFunction);
        }

        public void RemovingPhase(IRail rail, IRailFunction railFunction, IPhase phase)
        {
        }

        public void PhaseRemoved(IRail rail, IRailFunction railFunction, IPhase phase)
        {
            SetUseDelayFallTimes(rail, railFunction);
        }

        private static void SetUseDelayFallTimes(IRail rail, IRailFunction rf)
        {
            // If the rail has no enclosing rail group, the loop does nothing and the flag is left
            // unchanged.
            foreach (var rg in rail.GetAncestor<IRailGroup>())
                rf.SetParameterValue("USE_DELAY_FALL_TIMES", rg.Devices.Count == 1);
        }

        public void RailFunctionAdded(ISystemFunction sf, IRailFunction rf)
        {
            // A new converter and a new parameter wrapper are created for each rise-time
            // parameter.
            foreach (var p in rf.GetParameter<double>("RISE_TIME"))
                new RiseTimeMultiPhaseRampGainReadOnlyConverter().FromFields(new ConverterParameterData<double>(p, new ConverterBehaviorConstructor()));
        }

        public void RailFunctionMoved(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RemovingRailFunction(ISystemFunction sf, IRailFunction rf)
        {
        }

        public void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf)
        {
        }
    }
}
