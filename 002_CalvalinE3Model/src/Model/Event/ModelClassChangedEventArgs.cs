using System;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Model.Event
{
    /// <summary>
    /// Records a model class change on a classifier so it can be undone and redone. Undo and Redo
    /// call SetModelClass on the classifier.
    /// </summary>
    public class ModelClassChangedEventArgs<TE, TC> : EventArgs, IModelChangedEvent, IUndoableEvent
        where TE : class, IModelClassifier<TC>
        where TC : IModelClassElement
    {
        /// <summary>
        /// Affected field
        /// </summary>
        public readonly TE ModelClassifier;

        /// <summary>
        /// The model class before the event occurred, possibly undefined if undone
        /// </summary>
        public readonly TC OldClass;

        /// <summary>
        /// The model class after the event occurred
        /// </summary>
        public readonly TC NewClass;

        private bool _changeUndone;

        /// <summary>
        /// for use within lib only
        /// </summary>
        internal ModelClassChangedEventArgs(TE element, TC oldClass, TC newClass)
        {
            ModelClassifier = element;
            OldClass = oldClass;
            NewClass = newClass;

            _changeUndone = false;
        }

        /// <inheritDoc />
        public IModelElement Element => ModelClassifier;

        /// <inheritDoc />
        public void UndoChange()
        {
            // The flag guards against applying the old class twice on repeated Undo calls. Redo
            // only acts after an Undo.
            if (!_changeUndone)
            {
                ModelClassifier.SetModelClass(OldClass);
                _changeUndone = true;
            }
        }

        /// <inheritDoc />
        public void RedoChange()
        {
            if (_changeUndone)
            {
                ModelClassifier.SetModelClass(NewClass);
                _changeUndone = false;
            }
        }

        /// <inheritDoc />
        public override string ToString()
        {
            // This reads Name on both OldClass and NewClass, so it throws if either one is null.
            return string.Format(@"SET MODEL CLASS {0} TO {1} ON {2}", OldClass.Name, NewClass.Name, ModelClassifier);
        }
    }
}
