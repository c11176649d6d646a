using System.Collections.Generic;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    /// <inheritdoc />
    public class ConnectionClass : ModelClassElement, IConnectionClass
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ConnectionClass" /> class.
        /// </summary>
        /// <param name="root">
        ///     The <see cref="IModelClass" /> which is the root of the
        ///     <see cref="IModelClassElement" /> forest that the <see cref="IModelClassElement" /> will be added to.
        /// </param>
        /// <param name="name">
        ///     the name.
        /// </param>
        /// <param name="type">
        ///     the <see cref="ConnectionType" />.
        /// </param>
        /// <param name="behaviour">
        ///    The <see cref="IConnectionBehaviour"/>.
        /// </param>
        public ConnectionClass(IModelClass root, string name, ConnectionType type, IConnectionBehaviour behaviour)
            : base(root)
        {
            // Name, type and behaviour are taken as given without validation; Type and Behaviour
            // have private setters and are not changed elsewhere in this class.
            Name = name;
            Type = type;
            Behaviour = behaviour;
        }

        /// <inheritdoc />
        public ConnectionType Type { get; private set; }

        /// <inheritdoc />
        public IConnectionBehaviour Behaviour { get; private set; }

        /// <inheritdoc />
        public IConnection CreateInstance(IModel context)
        {
            // Each call builds a new Connection in the given model, so every template evaluation
            // creates its own instance.
            return new Connection(context, this);
        }

        /// <inheritdoc />
        public IEnumerable<IInstanceTemplate<IConnection>> GetInstanceTemplates()
        {
            // Always a single template with no context filtering, so each connection class maps to
            // exactly one connection per model.
            yield return new SimpleInstanceTemplate<IConnectionClass, IConnection>(this, CreateInstance);
        }
    }
}
