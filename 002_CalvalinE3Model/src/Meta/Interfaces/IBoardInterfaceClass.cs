/*
 * A connectable class, with socket classes, that creates board interface instances in a model.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IBoardInterfaceClass : IModelClassElement<IBoardInterface>, IConnectableClass
    {
        IBoardInterface CreateInstance(IModel context);
    }
}
