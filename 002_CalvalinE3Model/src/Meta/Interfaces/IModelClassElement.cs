using Calvalin.E3.Model.Base.Interface;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Represents a node in the model class hierarchy.
    /// </summary>
    public interface IModelClassElement : IModelElementBase
    {
        /// <summary>
        /// Returns the root node of the model class hierarchy.
        /// </summary>
        [NotNull]
        IModelClass Root { get; }

        /// <summary>
        /// Return the node of the parent of this node. Except that the root node this returns a non-null value.
        /// </summary>
        [CanBeNull]
        IModelClassElement Parent { get; }

        /// <summary>
        /// Returns the friendly name of this node.
        /// </summary>
        [NotNull]
        string FriendlyName { get; }

        /// <summary>
        /// Returns the description of this node.
        /// </summary>          
        [NotNull]
        string Description { get; }

        /// <summary>
        /// Walks up through Parent and returns the first ancestor of type T, or an empty Maybe when
        /// no ancestor matches.
        /// </summary>
        Maybe<T> GetAncestor<T>() where T : IModelClassElement;
    }
}
