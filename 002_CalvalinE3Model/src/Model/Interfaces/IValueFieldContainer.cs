/*
 * A model element holding a composite of value fields.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IValueFieldContainer : IModelElement
    {
        IComposite<IValueField> ValueFields { get; }
    }
}
