/*
 * Declares two callback sets that follow the same added, removing, removed naming pattern. One set
 * runs on a system function for its sequencing controls. The other runs on a sequencing control
 * for its rail functions.
 */
using Calvalin.E3.Model.Model.Interfaces;

// ReSharper disable InconsistentNaming
namespace Calvalin.E3.Model.Converters.Interface
{
    public interface ISequencerInitializer
    {
        void SequencingControlAdded(ISystemFunction sf, ISequencingControl sc);

        void RemovingSequencingControl(ISystemFunction sf, ISequencingControl sc);

        void SequencingControlRemoved(ISystemFunction sf, ISequencingControl sc);
    }

    public interface ISequencingControlInitializer
    {
        void RailFunctionAdded(ISequencingControl sc, IRailFunction rf);

        void RemovingRailFunction(ISequencingControl sc, IRailFunction rf);

        void RailFunctionRemoved(ISequencingControl sc, IRailFunction rf);
    }
}
