/*
 * System element that keeps its system nodes in an Association, created empty with the system as
 * owner, rather than a Composite.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Model
{
    internal class System : ModelClassifier<ISystemClass>, ISystem
    {
        internal System(IModel root, ISystemClass modelClass) : base(root, modelClass)
        {
            Nodes = new Association<ISystem, ISystemNode>(this);
        }
        
        public IAssociation<ISystemNode> Nodes { get; private set; }
    }
}
