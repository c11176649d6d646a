/*
 * The model root holds composites of rail groups, system functions, systems, connections,
 * supplies, loads and board interfaces. It also keeps a list of validation errors and raises
 * product-swap and RAM-invalidation events.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IModel : IModelRoot<IModelClass>
    {
        IComposite<IRailGroup> RailGroups { get; }

        IComposite<ISystemFunction> SystemFunctions { get; }

        IComposite<ISystem> Systems { get; }

        IComposite<IConnection> Connections { get; }

        IComposite<ISupply> Supplies { get; }

        IComposite<ILoad> Loads { get; }

        IComposite<IBoardInterface> BoardInterfaces { get; }

        event ProductSwapEventHandler ProductSwapping;

        event ProductSwapEventHandler ProductSwapped;

        /// <summary>
        /// OnProductSwapping and OnProductSwapped take the old and the new product and pair with
        /// the ProductSwapping and ProductSwapped events.
        /// </summary>
        void OnProductSwapped(IProduct fromProduct, IProduct toProduct);

        void OnProductSwapping(IProduct fromProduct, IProduct toProduct);

        event ModelChangeEventHandler RamValuesInvalidated;

        /// <summary>
        /// The useFinaliser flag is passed with the request that raises RamValuesInvalidated.
        /// </summary>
        void OnInvalidateRamValues(bool useFinaliser);

        global::System.Collections.Generic.IList<Calvalin.E3.Model.ValidationError> ValidationErrors { get; }
    }
}
