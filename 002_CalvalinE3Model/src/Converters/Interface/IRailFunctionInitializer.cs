/*
 * Declares callbacks on a rail for its rail functions and for their phases: one after adding, one
 * while removing and one after removal, for both the function and each phase.
 */
using Calvalin.E3.Model.Model.Interfaces;

// ReSharper disable InconsistentNaming
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface IRailFunctionInitializer
    {
        void RailFunctionAdded(IRail rail, IRailFunction rf);

        void RemovingRailFunction(IRail rail, IRailFunction rf);

        void RailFunctionRemoved(IRail rail, IRailFunction rf);

        void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase);

        void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase);

        void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase);
    }
}
