/*
 * Helper queries over model change events. One gets the affected parameter from attribute or
 * property change events. The other tells whether an attribute change involves a pin strap value.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    /// <summary>
    /// Extension methods for model changed events.
    /// </summary>
    public static class ModelChangedEventExtensions
    {
        public static IParameter GetParameter(this IModelChangedEvent evt)
        {
            // Both branches cast Element with as, so an element that is not an IParameter yields
            // null, the same as an unrelated event type.
            if (evt is ModelAttributeChangedEventArgs)
                return evt.Element as IParameter;

            if (evt is ModelPropertyChangedEventArgs)
                return evt.Element as IParameter;

            return null;
        }

        public static bool PinstrapChanged(this IModelChangedEvent evt)
        {
            var e = evt as ModelAttributeChangedEventArgs;
            // True when either side of the change is an IPinStrap, so setting, replacing or
            // clearing a pin strap all count; events of other types give false.
            return e != null && (e.NewValue is IPinStrap || e.OldValue is IPinStrap);
        }
    }
}
