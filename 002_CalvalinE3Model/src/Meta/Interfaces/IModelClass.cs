/*
 * Top of the model class hierarchy: it creates a model instance and exposes class composites for
 * rail groups, system functions, connections, board interfaces and loads, plus one system class
 * and one supply class.
 */
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using JetBrains.Annotations;
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IModelClass : IModelClassElement
    {
        IModel CreateInstance();

        IClassComposite<IRailGroupClass> LoadedRailGroupClasses { get; }

        IClassComposite<ISystemFunctionClass> SystemFunctionClasses { get; }
        IClassComposite<IConnectionClass> ConnectionClasses { get; }

        IClassComposite<IBoardInterfaceClass> BoardInterfaceClasses { get; }

        IClassComposite<ILoadClass> LoadedLoadClasses { get; }

        ISystemClass SystemClass { get; }

        ISupplyClass SupplyClass { get; }
    }


}
