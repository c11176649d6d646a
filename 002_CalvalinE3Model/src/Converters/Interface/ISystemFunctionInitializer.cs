/*
 * Declares the callbacks a system function receives about its rail functions: when one is added,
 * moved, being removed, and removed.
 */
using Calvalin.E3.Model.Model.Interfaces;

// ReSharper disable InconsistentNaming
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface ISystemFunctionInitializer
    {
        void RailFunctionAdded(ISystemFunction sf, IRailFunction rf);

        void RailFunctionMoved(ISystemFunction sf, IRailFunction rf);

        void RemovingRailFunction(ISystemFunction sf, IRailFunction rf);

        void RailFunctionRemoved(ISystemFunction sf, IRailFunction rf);
    }
}
