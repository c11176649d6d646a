/*
 * Change event naming the product swapped from and the product swapped to.
 */
using Calvalin.E3.Model.Meta.Interfaces;
namespace Calvalin.E3.Model.Model.Event
{
    public interface IProductSwapChangedEvent : IModelChangedEvent
    {
        IProduct FromProduct { get; }
        IProduct ToProduct { get; }
    }
}
