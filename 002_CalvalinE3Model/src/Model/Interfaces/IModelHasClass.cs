/*
 * Gives read access to an element's model class, covariant in that class type.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IModelHasClass<out T> : IModelElement
        where T : IModelClassElement
    {
        T ModelClass { get; }
    }
}
