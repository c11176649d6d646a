using System.Collections.Generic;

using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Model;

namespace Calvalin.E3.Model.Meta
{
    /// <summary>
    /// A class of a single <see cref="IValueField"/> instance.
    /// </summary>
    /// <typeparam name="T">The value type of the <see cref="IValueField"/> instance.</typeparam>
    public class ValueFieldClass<T> : ModelClassElement, IValueFieldClass
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ValueFieldClass{T}"/>.
        /// </summary>
        /// <param name="root">The model root.</param>
        /// <param name="name">The name of the class.</param>
        /// <param name="friendlyName">The friendly name of the class.</param>
        public ValueFieldClass(IModelClass root, string name, string friendlyName) : base(root)
        {
            Name = name;
            FriendlyName = friendlyName;
        }

        private IValueField<T> CreateTypedInstance(IModel context)
        {
            return new ValueField<T>(context, this);
        }

        /// <inheritdoc />
        public IValueField CreateInstance(IModel context) => CreateTypedInstance(context);

        /// <inheritdoc />
        public bool IsInstance(IValueField field)
        {
            // Matches only by reference identity of the class, so a field created from another
            // ValueFieldClass with the same name and type does not count.
            return ReferenceEquals(this, field.ModelClass);
        }

        /// <inheritdoc />
        public bool IsConvertible(IField element)
        {
            // Any ValueField with the same type argument T counts as convertible, even one made
            // from another class.
            return element is ValueField<T>;
        }

        /// <inheritdoc />
        public IEnumerable<IInstanceTemplate<IValueField>> GetInstanceTemplates()
        {
            // Only one template is produced, and it creates instances through CreateInstance.
            yield return new SimpleInstanceTemplate<IValueFieldClass, IValueField>(this, CreateInstance);
        }
    }
}
