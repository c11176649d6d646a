using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// The model's single system class.
    /// </summary>
    public interface ISystemClass : IModelClassElement
    {
        /// <summary>
        /// Creates an instance of a rail based on this class. The instance will not contain all potentially options,
        /// e.g. it's parameters will only assume their default values and not be converted to fields.
        /// </summary>
        ISystem CreateInstance(IModel context);
    }
}
