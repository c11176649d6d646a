using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    /// <summary>
    /// Undo and Redo both invalidate RAM values again rather than restoring earlier ones. There is
    /// no undone flag, so each call invalidates again.
    /// </summary>
    public class RamValuesInvalidatedEventArgs : IModelChangedEvent, IUndoableEvent
    {
        private readonly IModel _model;

        /// <summary>
        /// The flag is stored but not read here. Both Undo and Redo always use the finaliser
        /// variant.
        /// </summary>
        public bool InvalidateWithFinaliser { get; set; }

        public RamValuesInvalidatedEventArgs(IModel model, bool useFinaliser)
        {
            _model = model;
            InvalidateWithFinaliser = useFinaliser;
        }

        /// <inheritDoc />
        public IModelElement Element => _model;

        /// <inheritDoc />
        public void UndoChange()
        {
            ModelApi.InvalidateDeviceRamValuesWithFinaliser(_model);
        }

        /// <inheritDoc />
        public void RedoChange()
        {
            ModelApi.InvalidateDeviceRamValuesWithFinaliser(_model);
        }
    }


    /// <summary>
    /// Event data type for events that are raised just before a member is being removed.
    /// </summary>
    public class RemovingMemberEventArgs : global::System.EventArgs
    {
    }




    /// <summary>
    /// Event data type for events that are raised just before a member is being removed.
    /// </summary>
    /// <typeparam name="T">Member type of the association in question.</typeparam>
    public class RemovingMemberEventArgs<T> : RemovingMemberEventArgs where T : IModelElement
    {
        public readonly IAssociation<T> Association;

        public readonly T Member;

        public readonly int Index;

        internal RemovingMemberEventArgs(IAssociation<T> association, T member, int index)
        {
            Association = association;
            Member = member;
            Index = index;
        }


        /// <inheritDoc/>
        public override string ToString()
        {
            return $"REMOVING {Member} FROM {Association.Owner}";
        }
    }
}
