/*
 * The base model element has a unique id, a parent, a root model, a lookup of an ancestor by type,
 * an attachment check, and model, attribute and property change events.
 */
using Calvalin.E3.Model.Base.Interface;
using Calvalin.Util;
using System.ComponentModel;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IModelElement : IModelElementBase, INotifyPropertyChanged
    {
        event ModelChangeEventHandler ModelChanged;

        event ModelAttributeChangedEventHandler AttributeChanged;

        string UID { get; }

        Maybe<T> GetAncestor<T>() where T : IModelElement;

        IModel Root { get; }

        IModelElement Parent { get; }

        bool IsAttached();
    }
}
