using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;
namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// A socket type; the Type decides which connections are valid.
    /// </summary>
    public interface ISocketClass : IModelClassElement<ISocket>
    {    
        /// <summary>
        /// Direction and kind, such as power, PMBus, GCB or logic.
        /// </summary>
        SocketType Type { get; }    

        /// <summary>
        /// Creates an instance of a socket based on this class. 
        /// </summary>
        ISocket CreateInstance(IModel context);
    }
}
