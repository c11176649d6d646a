/*
 * Acts as the root of the meta model. It passes null to the base constructor, so ModelClassElement
 * makes this object its own root. Its constructor then creates the composites for rail groups,
 * system functions, connections, board interfaces and loads, plus one system class and one supply
 * class, all tied to this root. CreateInstance builds a live Model from it.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
	public class ModelClass: ModelClassElement, IModelClass
	{
		private readonly ClassComposite<IModelClass, IRailGroupClass> _railGroupClasses;
		private readonly ClassComposite<IModelClass, ISystemFunctionClass> _systemFunctionClasses;
		private readonly ClassComposite<IModelClass, IConnectionClass> _connectionClasses;
		private readonly ClassComposite<IModelClass, IBoardInterfaceClass> _boardInterfaceClasses;
		private readonly ClassComposite<IModelClass, ILoadClass> _loadClasses;

		private readonly SystemClass _systemClass;
		private readonly SupplyClass _supplyClass;

		/// <summary>
		/// Passing null works only because this class implements IModelClass, which the base uses
		/// as the root fallback.
		/// </summary>
		public ModelClass()
			: base(null)
		{
			_railGroupClasses = new ClassComposite<IModelClass, IRailGroupClass>(this);
			_systemFunctionClasses = new ClassComposite<IModelClass, ISystemFunctionClass>(this);
			_connectionClasses = new ClassComposite<IModelClass, IConnectionClass>(this);
			_boardInterfaceClasses = new ClassComposite<IModelClass, IBoardInterfaceClass>(this);
			_loadClasses = new ClassComposite<IModelClass, ILoadClass>(this);
			_systemClass = new SystemClass(this);
			_supplyClass = new SupplyClass(this);
		}

		/// <summary>
		/// Exposes the same composite held in _railGroupClasses, under the name
		/// LoadedRailGroupClasses.
		/// </summary>
		public IClassComposite<IRailGroupClass> LoadedRailGroupClasses => _railGroupClasses;

		public IClassComposite<ISystemFunctionClass> SystemFunctionClasses => _systemFunctionClasses;

		public IClassComposite<IConnectionClass> ConnectionClasses => _connectionClasses;

		public IClassComposite<IBoardInterfaceClass> BoardInterfaceClasses => _boardInterfaceClasses;

		public ISystemClass SystemClass => _systemClass;

		public ISupplyClass SupplyClass => _supplyClass;

		public IClassComposite<ILoadClass> LoadedLoadClasses => _loadClasses;

		public IModel CreateInstance() => new Model.Model(this);
	}
}
