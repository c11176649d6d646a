using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    /// <summary>
    /// Base class for EventArgs that cannot be concluded, since they don't specify the exact member type.
    /// </summary>
    public abstract class MemberRemovedEventArgs : global::System.EventArgs, IModelChangedEvent
    {
        /// <summary>
        /// The model element the list will belong to is accessed with this.
        /// </summary>
        public abstract IModelElement Element { get; }

    }




    /// <summary>
    /// Event data type for events that are raised when the model changes.
    /// </summary>
    /// <typeparam name="T">Member type of the association in question.</typeparam>
    public class MemberRemovedEventArgs<T> : MemberRemovedEventArgs, IUndoableEvent where T : IModelElement
    {
        /// <summary>
        /// The association the member was taken out of.
        /// </summary>
        public readonly IAssociation<T> Association;

        public readonly T Member;

        /// <summary>
        /// Position Member held before removal. Undo reinserts it here.
        /// </summary>
        public readonly int Index;


        private bool _changeUndone;

        internal MemberRemovedEventArgs(IAssociation<T> association, T member, int index)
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
                // Undo puts the same instance back at its original index. This restores the order
                // only if later changes were undone first.
                Association.Insert(Index, Member);
                _changeUndone = true;
            }
        }


        /// <inheritDoc/>
        public void RedoChange()
        {
            if (_changeUndone)
            {
                // Redo removes by index, so it relies on the list matching its state after the
                // undo.
                Association.Remove(Index);
                _changeUndone = false;
            }
        }

        /// <inheritDoc/>
        public override string ToString()
        {
            return $"REMOVE {Member} FROM {Association.Owner}";
        }
    }
}
