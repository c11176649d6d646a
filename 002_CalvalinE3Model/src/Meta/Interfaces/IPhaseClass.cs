using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Phase templates are filtered by an IPhaseContext, which supplies the phase count.
    /// </summary>
    public interface IPhaseClass : IModelClassElement<IPhaseContext, IPhase>
    {
        /// <summary>
        /// Only part of a register address; the rest comes from the register that it targets.
        /// </summary>
        IPartialRegisterAddress Address { get; }

        /// <summary>
        /// Will not allow defaultvalue parameters, all fields will be included
        /// </summary>
        IPhase CreateInstance(IModel context);
    }

    /// <summary>
    /// Filters phase templates by the number of phases that are in use.
    /// </summary>
    public interface IPhaseContext
    {
        int NumberOfPhases { get; }
    }
}
