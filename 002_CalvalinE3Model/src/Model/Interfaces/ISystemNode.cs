using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Represents object that can be part of a system, execept Connection
    /// </summary>
    public interface ISystemNode: IConnectable
    {
        // ReSharper disable once InconsistentNaming
        ConnectableType ConnectableType { get; }
    }
}
