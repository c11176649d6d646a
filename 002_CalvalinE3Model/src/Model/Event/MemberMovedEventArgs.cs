using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    /// <summary>
    /// Base class for EventArgs that cannot be concluded, since they don't specify the member type.
    /// </summary>
    public abstract class MemberMovedEventArgs : global::System.EventArgs, IModelChangedEvent
    {
        /// <summary>
        /// The model element the list will belong to is accessed with this.
        /// </summary>
        public abstract IModelElement Element { get; }
    }


    /// <summary>
    /// Event data type for events that are raised when an association field is manipulated.
    /// </summary>
    /// <typeparam name="T">Member type of the association in question.</typeparam>
    public class MemberMovedEventArgs<T> : MemberMovedEventArgs, IUndoableEvent where T : IModelElement
    {
        /// <summary>
        /// Field afected by this ModelEvent
        /// </summary>
        public readonly IAssociation<T> Association;

        /// <summary>
        /// Item in list. identity not value
        /// </summary>
        public readonly T Member;

        /// <summary>
        /// Current index of Member in the Association
        /// </summary>
        public readonly int Index;

        /// <summary>
        /// new index in the IAssociation passed with the enent
        /// </summary>
        public readonly int NewIndex;

        /// <summary>
        /// Starts false, so Redo is a no-op until Undo has run once. Undo and Redo each flip this
        /// flag, which keeps repeated calls from moving the member twice.
        /// </summary>
        private bool _changeUndone;

        /// <summary>
        /// For use from with-in Model.Lib only
        /// </summary>
        internal MemberMovedEventArgs(IAssociation<T> association, T member, int index, int newIndex)
        {
            Association = association;
            Member = member;
            Index = index;
            NewIndex = newIndex;
        }

        /// <inheritdoc/>
        public override IModelElement Element => Member;

        /// <inheritdoc/>
        public void UndoChange()
        {
            // Undo moves the member from NewIndex back to Index. Example: a move from 2 to 5 is
            // undone by Move(5, 2).
            if (!_changeUndone)
            {
                Association.Move(NewIndex, Index);
                _changeUndone = true;
            }
        }

        /// <inheritdoc/>
        public void RedoChange()
        {
            if (_changeUndone)
            {
                // Redo replays the original move from Index to NewIndex. It assumes the
                // association is in the same state it was in when the undo ran.
                Association.Move(Index, NewIndex);
                _changeUndone = false;
            }
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Element is the moved member, not the association's owner. This text names the member
            // and both indices.
            return $"MOVE {Member} AT {Index} TO {NewIndex}";
        }
    }
}
