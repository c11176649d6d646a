using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    /// <summary>
    /// Base class for EventArgs that cannot be concluded, since they don't specify the exact member type.
    /// </summary>
    public abstract class MemberAddedEventArgs : global::System.EventArgs, IModelChangedEvent
    {
        /// <summary>
        /// The model element the list will belong to is accessed with this.
        /// </summary>
        public abstract IModelElement Element { get; }
    }

    /// <summary>
    /// Event data type for events that are raised when the model changes.
    /// </summary>
    /// <typeparam name="T">For the field modified in this event</typeparam>
    public class MemberAddedEventArgs<T> : MemberAddedEventArgs, IUndoableEvent where T : IModelElement
    {
        /// <summary>
        /// The association the member was inserted into.
        /// </summary>
        public readonly IAssociation<T> Association;

        public readonly T Member;

        /// <summary>
        /// Position of Member in the association right after the add. Undo removes at this index,
        /// so later edits must be undone first.
        /// </summary>
        public readonly int Index;

        private bool _changeUndone;

        internal MemberAddedEventArgs(IAssociation<T> association, T member, int index)
        {
            Association = association;
            Member = member;
            Index = index;
        }

        public override IModelElement Element => Member;

        /// <inheritDoc/>
        public void UndoChange()
        {
            if (!_changeUndone)
            {
                // Undo removes by position, not by identity. If the list changed since the add, a
                // different member could be removed.
                Association.Remove(Index);
                _changeUndone = true;
            }
        }

        /// <inheritDoc/>
        public void RedoChange()
        {
            if (_changeUndone)
            {
                // Redo inserts the same instance back at its original position.
                Association.Insert(Index, Member);
                _changeUndone = false;
            }
        }

        /// <inheritDoc/>
        public override string ToString()
        {
            // Element is the added member, while this text names the association's owner.
            return $"ADD {Member} TO {Association.Owner}";
        }
    }
}
