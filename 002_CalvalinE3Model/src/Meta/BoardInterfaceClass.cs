using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    /// <inheritdoc />
    public class BoardInterfaceClass : ModelClassElement, IBoardInterfaceClass
    {
        /// <summary>
        /// Held as the concrete type to create it with this class as owner, but exposed only as the
        /// read-only interface through SocketClasses.
        /// </summary>
        private readonly ClassComposite<IBoardInterfaceClass, ISocketClass> _socketClasses;

        /// <summary>
        ///     Initializes a new instance of the <see cref="BoardInterfaceClass" /> class.
        /// </summary>
        /// <param name="root">
        ///     The <see cref="IModelClass" /> which is the root of the
        ///     <see cref="IModelClassElement" /> forest that the <see cref="IModelClassElement" /> will be added to.
        /// </param>
        public BoardInterfaceClass(IModelClass root)
            : base(root)
        {
            // Created empty with this board interface class as owner; socket classes are added
            // afterwards.
            _socketClasses = new ClassComposite<IBoardInterfaceClass, ISocketClass>(this);
        }

        /// <inheritdoc />
        public IClassComposite<ISocketClass> SocketClasses => _socketClasses;

        /// <inheritdoc />
        public IBoardInterface CreateInstance(IModel context)
        {
            // The class name is copied onto the instance when it is created, so renaming the class
            // later does not rename existing interfaces.
            return new BoardInterface(this, context) { Name = Name };
        }

        /// <inheritdoc />
        public IEnumerable<IInstanceTemplate<IBoardInterface>> GetInstanceTemplates()
        {
            // Yields one template per call, tied to CreateInstance for deferred creation.
            yield return new SimpleInstanceTemplate<IBoardInterfaceClass, IBoardInterface>(this, CreateInstance);
        }
    }
}
