using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    /// <summary>
    /// Base of every model change event.
    /// </summary>
    public interface IModelChangedEvent
    {
        // Only to be used for listening to changes, not
        // for performing changing - use the IUndoableEvent
        // interface as well for that.
        //
        // This is only so that a listener knows which element has changed. It's up to any UI to find
        // suitable properties to listen for.

        IModelElement Element { get; }
    }
}
