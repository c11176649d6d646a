using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Shared system-level counterpart of a rail function.
    /// </summary>
    public interface ISystemFunctionClass : IModelClassElement<ISystemFunction>
    {
        /// <summary>
        /// Sequencing control used by this system function.
        /// </summary>
        ISequencingControlClass SequencingControlClass { get;}

        /// <summary>
        /// Creates an instance of a rail function based on this class. The instance
        /// will not contain all the fields of it's parameters (all fields will 
        /// be missing).
        /// </summary>
        ISystemFunction CreateInstance(IModel context);

        /// <summary>
        /// Should match the type of the rail function classes that map to it.
        /// </summary>
        IFunctionType FunctionType { get; }
    }
}
