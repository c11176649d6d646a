 /*
  * Load board interface that owns a composite of sockets, created empty with the interface as its
  * owner, and built from a board interface model class and the model root.
  */
 using Calvalin.E3.Model.Meta.Interfaces;
 using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model
{
    internal class BoardInterface : ModelClassifier<IBoardInterfaceClass>, IBoardInterface
    {
        private readonly Composite<IBoardInterface, ISocket> _sockets;

        internal BoardInterface(IBoardInterfaceClass modelClass, IModel root) : base(root, modelClass)
        {
            _sockets = new Composite<IBoardInterface, ISocket>(this);
        }
        
        public IComposite<ISocket> Sockets => _sockets;
    }
}
