/*
 * Lets an element's model class be replaced through SetModelClass, with an event that reports the
 * class change.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IModelClassifier<T>: IModelHasClass<T>
        where T : IModelClassElement
    {
        event ModelClassChangedEventHandler<IModelClassifier<T>, T> ModelClassChanged;
        void SetModelClass(T newClass);
    }
}
