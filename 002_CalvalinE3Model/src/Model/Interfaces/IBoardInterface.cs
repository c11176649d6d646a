using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// A board interface: a connectable element of the system.
    /// </summary>
    public interface IBoardInterface : IModelClassifier<IBoardInterfaceClass>, IConnectable
    {
    }
}
