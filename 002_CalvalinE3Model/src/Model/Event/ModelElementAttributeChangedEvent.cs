/*
 * Event data for changes to an element's typed attributes, carrying the attribute type and the old
 * and new values as objects. The generic subclass undoes and redoes by writing those values back
 * through Element.Set or Element.Remove, keyed by the type arguments T and TV. The NoUndo variant
 * carries the same data without undo support. A null value stands for an attribute that is absent.
 */
using System;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    public abstract class ModelAttributeChangedEventArgs : EventArgs, IModelAttributeChangedEvent
    {
        public Type AttributeType { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }

        /// <summary>
        /// Protected, so only subclasses construct it; all four values are set once here and
        /// exposed through private setters.
        /// </summary>
        protected ModelAttributeChangedEventArgs(IModelElement element, Type attributeType, object oldValue, object newValue)
        {
            Element = element;
            AttributeType = attributeType;
            OldValue = oldValue;
            NewValue = newValue;
        }

        /// <inheritDoc />
        public IModelElement Element { get; private set; }
    }

    /// <summary>
    /// Event class for manipulation of "plain attributes", i.e., IAttribute and IValueField.
    /// </summary>
    public class ModelAttributeChangedEventArgs<T, TV> : ModelAttributeChangedEventArgs, IUndoableEvent
    {
        /// <summary>
        /// Whether the change is currently undone
        /// </summary>
        private bool _changeUndone;

        internal ModelAttributeChangedEventArgs(IModelElement element, Type attributeType, object oldValue, object newValue)
            : base(element, attributeType, oldValue, newValue)
        {
            _changeUndone = false;
        }

        /// <inheritDoc />
        public void UndoChange()
        {
            // The flag makes repeated UndoChange calls do nothing until a RedoChange has run.
            if (!_changeUndone)
            {
                // A null old value means the attribute was absent before the change, so undo
                // removes it instead of storing null.
                if (OldValue == null)
                {
                    Element.Remove<T, TV>();
                }
                else
                {
                    // The cast unboxes or converts the reference to TV and throws
                    // InvalidCastException if OldValue is not a TV.
                    Element.Set<T, TV>((TV)OldValue);
                }
                _changeUndone = true;
            }
        }

        /// <inheritDoc />
        public void RedoChange()
        {
            if (_changeUndone)
            {
                // Mirrors undo: a null new value means the change removed the attribute, so redo
                // removes it again.
                if (NewValue == null)
                {
                    Element.Remove<T, TV>();
                }
                else
                {
                    Element.Set<T, TV>((TV)NewValue);
                }
                _changeUndone = false;
            }
        }

        /// <inheritDoc />
        public override string ToString()
        {
            return $"SET ATTRIBUTE {AttributeType} TO {Convert.ToString(NewValue)} ON {Element}";
        }
    }

    /// <summary>
    /// Carries the same data as the undoable form but does not implement IUndoableEvent, so it
    /// offers no undo or redo.
    /// </summary>
    public class ModelAttributeChangedNoUndoEventArgs<T, TV> : ModelAttributeChangedEventArgs
    {
        internal ModelAttributeChangedNoUndoEventArgs(IModelElement element, Type attributeType, object oldValue, object newValue) : base(element, attributeType, oldValue, newValue)
        {
        }
    }
}
