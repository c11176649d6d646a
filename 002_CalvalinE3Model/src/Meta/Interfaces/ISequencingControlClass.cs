using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Sequencing control type; it also holds value field classes.
    /// </summary>
    public interface ISequencingControlClass : IModelClassElement<ISequencingControl>, IValueFieldContainerClass
    {
        /// <summary>
        /// Creates an instance of a sequencing control based on this class. The instance
        /// will not contain all of the fields of it's parameters (all fields will 
        /// be missing).
        /// </summary>
        ISequencingControl CreateInstance(IModel context);
    }
}
