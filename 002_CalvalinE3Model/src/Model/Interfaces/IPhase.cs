/*
 * A connectable device phase with a settable rail and a read-only device.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IPhase : IModelClassifier<IPhaseClass>, IConnectable
    {
        IRail Rail { get; set; }

        IDevice Device { get; }
    }
}
