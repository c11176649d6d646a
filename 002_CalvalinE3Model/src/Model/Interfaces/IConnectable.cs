using System.ComponentModel.Design;
namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// A model element that exposes sockets for connections.
    /// </summary>
    public interface IConnectable : IModelElement
    {
        /// <summary>
        /// Sockets the object has. The sockets will include all possible children,
        /// e.g. this may include sockets of type PmBus that aren't used on the model
        /// object. Primarily sockets are used to validate the direction of connections.
        /// </summary>
        IComposite<ISocket> Sockets { get; }
    }
}
