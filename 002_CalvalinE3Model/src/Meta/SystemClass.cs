using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    /// <inheritdoc />
    public class SystemClass : ModelClassElement, ISystemClass
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="SystemClass" /> class.
        /// </summary>
        /// <param name="root">
        ///     The <see cref="IModelClass" /> which is the root of the
        ///     <see cref="IModelClassElement" /> forest that the <see cref="IModelClassElement" /> will be added to.
        /// </param>
        public SystemClass(IModelClass root)
            : base(root)
        {
        }

        /// <inheritdoc />
        public ISystem CreateInstance(IModel context)
        {
            // The name is fully qualified with global:: because a bare System would be taken as
            // the framework's System namespace.
            return new global::Calvalin.E3.Model.Model.System(context, this);
        }
    }
}
