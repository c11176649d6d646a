/*
 * Groups load input classes under one class that creates load input group instances.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface ILoadInputGroupClass : IModelClassElement<ILoadInputGroup>
    {
        IClassComposite<ILoadInputClass> LoadInputClasses { get; }

        ILoadInputGroup CreateInstance(IModel context);
    }
}
