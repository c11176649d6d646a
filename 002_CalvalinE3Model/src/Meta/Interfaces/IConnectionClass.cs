/*
 * Sorts connection classes into power, PMBus, GCB or logic, and gives each class a behaviour for
 * socket events and a way to create connection instances.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
// ReSharper disable InconsistentNaming

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public enum ConnectionType
    {
        Power,
        PMBus,
        GCB,
        Logic
    }

    public interface IConnectionClass : IModelClassElement<IConnection>
    {
        ConnectionType Type { get; }

        IConnectionBehaviour Behaviour { get; }

        IConnection CreateInstance(IModel context);
    }
}
