/*
 * A receiver for model-changed events, with a single method.
 */
using Calvalin.E3.Model.Model.Event;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IModelEventHandler
    {
        void OnModelElementChanged(IModelChangedEvent evt);
    }
}
