namespace Calvalin.E3.Model.Model.Event
{
    /// <summary>
    /// Reverses or reapplies a change; RedoChange should only follow UndoChange.
    /// </summary>
    public interface IUndoableEvent
    {
        // We want to avoid having to have compositions on the event, at least complex ones, all
        // collections will still obviously have it.
        void UndoChange();
        /// <summary>
        /// Reapplies the change that UndoChange reversed.
        /// </summary>
        void RedoChange();
    }
}
