using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    /// <inheritdoc />
    public class RailGroupClass : ModelClassElement, IRailGroupClass
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="RailGroupClass" /> class.
        /// </summary>
        /// <param name="root">
        ///     The <see cref="IModelClass" /> which is the root of the
        ///     <see cref="IModelClassElement" /> forest that the <see cref="IModelClassElement" /> will be added to.
        /// </param>
        /// <param name="product">
        ///     The <see cref="IProduct" />.
        /// </param>
        public RailGroupClass(IModelClass root, IProduct product)
            : base(root)
        {
            // Stored as given with no null check; every rail group instance created from this
            // class sees the same product.
            Product = product;
        }

        /// <inheritdoc />
        public IProduct Product { get; }

        /// <inheritdoc />
        public IRailGroup CreateInstance(IModel context)
        {
            // Each call yields a separate RailGroup for the given model.
            return new RailGroup(context, this);
        }
    }
}
