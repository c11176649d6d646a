using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// An input supply type that can be connected and holds value fields.
    /// </summary>
    public interface ISupplyClass : IConnectableClass, IValueFieldContainerClass
    {
        /// <summary>
        /// Creates an instance of a supply based on this class. 
        /// </summary>
        ISupply CreateInstance(IModel context);
    }
}
