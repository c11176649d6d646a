/*
 * Event data for changes to ordinary properties of model elements, built on the standard
 * PropertyChangedEventArgs so it carries the property name. The undoable subclass keeps the old
 * and new values and replays them by reflection. It looks up a public instance property of that
 * name on the element type and writes the stored value into it. When the name is ambiguous, the
 * lookup falls back to walking the base type chain.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    public class ModelPropertyChangedEventArgs : PropertyChangedEventArgs, IModelChangedEvent
    {
        /// <inheritDoc />
        public IModelElement Element { get; private set; }

        internal ModelPropertyChangedEventArgs(IModelElement element, string propertyName)
            : base(propertyName)
        {
            Element = element;
        }

        /// <inheritDoc />
        public override string ToString()
        {
            return $"CHANGE {PropertyName}";
        }
    }

    /// <summary>
    /// Enables use of undo/redo on ModelElements that supports a .NET Reflection Property
    /// </summary>
    public class UndoableModelPropertyChangedEventArgs : ModelPropertyChangedEventArgs, IUndoableEvent
    {
        private readonly Type _elementType;

        public readonly object OldValue;
        public readonly object NewValue;

        private bool _changeUndone;

        internal UndoableModelPropertyChangedEventArgs(IModelElement element, Type elementType, string propertyName, object oldValue, object newValue)
            : base(element, propertyName)
        {
            // If no type is given, the lookup uses the element's runtime type.
            _elementType = elementType ?? element.GetType();
            OldValue = oldValue;
            NewValue = newValue;
            _changeUndone = false;
        }

        /// <inheritDoc />
        public void UndoChange()
        {
            if (!_changeUndone)
            {
                var property = GetPropertyInfo();

                // If the property is missing or has no setter, the flag stays false. A later undo
                // then tries again, and redo does nothing because it needs the flag to be set.
                if (property != null && property.CanWrite)
                {
                    property.SetValue(Element, OldValue, null);
                    _changeUndone = true;
                }
            }
        }

        /// <inheritDoc />
        public void RedoChange()
        {
            if (_changeUndone)
            {
                var property = GetPropertyInfo();

                // Same guard as undo: without a writable property the flag stays true, so the
                // event still counts as undone.
                if (property != null && property.CanWrite)
                {
                    property.SetValue(Element, NewValue, null);
                    _changeUndone = false;
                }
            }
        }

        private PropertyInfo GetPropertyInfo()
        {
            try
            {
                // GetProperty throws AmbiguousMatchException when more than one public instance
                // property has this name, for example when a derived class hides a base property
                // with new.
                return _elementType.GetProperty(PropertyName,
                    BindingFlags.Instance | BindingFlags.Public);
            }
            catch (AmbiguousMatchException)
            {
                // Walks from the most derived type upward with DeclaredOnly, so the first match is
                // the property declared closest to the element's type, which is the hiding one.
                for (var ancestorType = _elementType; ancestorType != null; ancestorType = ancestorType.BaseType)
                {
                    PropertyInfo example = ancestorType.GetProperty(PropertyName,
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);

                    if (example != null)
                        return example;
                }
            }

            // Reached only when the ambiguity fallback finds nothing; a property that simply does
            // not exist already returns null from the first GetProperty call.
            return null;
        }

        /// <inheritDoc />
        public override string ToString()
        {
            // Byte arrays are shown as hyphen-separated hex pairs through BitConverter; any other
            // value goes through Convert.ToString.
            var newValueText = NewValue is byte[] ? BitConverter.ToString((byte[])NewValue) : Convert.ToString(NewValue);
            return $"SET {PropertyName} TO {newValueText} ON {Element}";
        }
    }
}
