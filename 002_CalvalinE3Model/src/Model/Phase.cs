/*
 * Represents a phase in the model tree. It owns a composite of sockets parented to itself, holds a
 * settable rail reference, and resolves its containing device through the ancestor lookup.
 */
using Calvalin.Util;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model
{
    internal class Phase: ModelClassifier<IPhaseClass>, IPhase
    {
        readonly Composite<IPhase, ISocket> _sockets;
        private IRail _rail;

        internal Phase(IModel root, IPhaseClass modelClass) : base(root, modelClass)
        {
            _sockets = new Composite<IPhase, ISocket>(this);
        }

        public IComposite<ISocket> Sockets => _sockets;

        public IDevice Device => GetAncestor<IDevice>().ToObject();

        public IRail Rail
        {
            get { return _rail; }
            set
            {
                var old = _rail;
                _rail = value;
                // Raised on every assignment, even when the same rail is assigned again.
                OnPropertyChanged("Rail", old, _rail);
            }
        }
    }
}
