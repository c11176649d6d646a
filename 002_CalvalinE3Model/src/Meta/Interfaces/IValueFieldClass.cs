using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// A field type; CreateInstance usually returns the field that already exists on the model.
    /// </summary>
    public interface IValueFieldClass : IModelClassElement<IValueField>, IFieldClass
    {
        /// <summary>
        /// Creates an instance of a field that will be correct for the underlying
        /// model on which the field will be placed. Typically it will not create
        /// a new instance of this field but instead return an instance that already
        /// exists on the model. If that's not the case it will instead create a new
        /// field and add it to the underlying model, in which case a <see cref="NewFieldAddedEvent"/>
        /// will be generated on the underlying model.
        /// </summary>
        IValueField CreateInstance(IModel context);

        /// <summary>
        /// Tells whether the given field was created from this class.
        /// </summary>
        bool IsInstance(IValueField field);
    }
}
