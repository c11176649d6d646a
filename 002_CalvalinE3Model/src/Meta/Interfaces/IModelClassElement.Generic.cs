using Calvalin.E3.Model.Base.Interface;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// Represents a node in the model class hierarchy that may contain instance templates.
    /// </summary>
    public interface IModelClassElement<T> : IModelClassElement
    {
        /// <summary>
        /// Retrieve the instance templates which belong to this node.
        /// </summary>
        IEnumerable<IInstanceTemplate<T>> GetInstanceTemplates();
    }

    /// <summary>
    /// Represents a node in the model class hierarchy that may contain instance templates. The instance templates can be retrieved by
    /// using a context object.
    /// </summary>
    /// <typeparam name="TC">The context object type to use in retrieving instance templates.</typeparam>
    /// <typeparam name="T">The instance template type.</typeparam>
    public interface IModelClassElement<in TC, T> : IModelClassElement
    {
        /// <summary>
        /// Retrieve the instance templates which belong to this node and match the specified context.
        /// </summary>
        /// <param name="ctx">An object to be used in filtering matching instance templates. Only instance templates which are deemed
        /// valid for the context are returned from this method.</param>
        IEnumerable<IInstanceTemplate<T>> GetInstanceTemplates(TC ctx);

        /// <summary>
        /// Retrieve all instance templates which belong to this node, regardless of context.
        /// </summary>
        IEnumerable<IInstanceTemplate<T>> GetAllInstanceTemplates();
    }
}
