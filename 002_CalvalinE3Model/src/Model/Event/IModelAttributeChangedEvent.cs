/*
 * Change event carrying the attribute's type plus its value before and after the change.
 */
using System;

namespace Calvalin.E3.Model.Model.Event
{
    public interface IModelAttributeChangedEvent : IModelChangedEvent
    {
        Type AttributeType { get; }
        object OldValue { get; }
        object NewValue { get; }
    }
}
