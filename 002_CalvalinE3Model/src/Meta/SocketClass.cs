using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    /// <inheritdoc />
    public class SocketClass : ModelClassElement, ISocketClass
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="SocketClass" /> class.
        /// </summary>
        /// <param name="root">
        ///     The <see cref="IModelClass" /> which is the root of the
        ///     <see cref="IModelClassElement" /> forest that the <see cref="IModelClassElement" /> will be added to.
        /// </param>
        /// <param name="name">
        ///     the name.
        /// </param>
        /// <param name="friendlyName">
        ///     the user friendly name.
        /// </param>
        /// <param name="type">
        ///     the <see cref="SocketType" />.
        /// </param>
        public SocketClass(IModelClass root, string name, string friendlyName, SocketType type)
            : base(root)
        {
            // Name, friendly name and type are stored unchecked; Type has a private setter and is
            // not changed elsewhere here.
            Name = name;
            FriendlyName = friendlyName;
            Type = type;
        }

        /// <inheritdoc />
        public SocketType Type { get; private set; }

        /// <inheritdoc />
        public ISocket CreateInstance(IModel context)
        {
            // A new Socket for each call, bound to the given model.
            return new Socket(context, this);
        }

        /// <inheritdoc />
        public IEnumerable<IInstanceTemplate<ISocket>> GetInstanceTemplates()
        {
            // Exactly one template, regardless of how many sockets the board interface holds.
            yield return new SimpleInstanceTemplate<ISocketClass, ISocket>(this, CreateInstance);
        }
    }
}
