using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    /// <summary>
    /// Groups edits into transactions, runs queued finalisers by priority at commit, and keeps one
    /// flat list of undoable events split into steps by checkpoint indices.
    /// </summary>
    internal abstract class ModelRoot<T> : ModelClassifier<T>, IModelRoot<T> where T : class, IModelClassElement
    {
        private const bool DebugEnabled = false;

        public bool UndoRedoInProgress { get; private set; }
        public bool UnserialisationInProgress { get; private set; }
        public bool ModelUpgradeInProgress { get; private set; }
        public bool PreserveBitFieldValuesAtUnlock { get; set; }

        public IDisposable UnserialisingContext()
        {
            UnserialisationInProgress = true;
            return new Bracket(() => UnserialisationInProgress = false);

        }

        public IDisposable ModelUpgradeContext()
        {
            ModelUpgradeInProgress = true;
            return new Bracket(() => ModelUpgradeInProgress = false);
        }

        /// <summary>
        /// Index into _undoStack just past the last applied event; events at or beyond it are only
        /// kept for redo.
        /// </summary>
        private int _undoCursor;

        /// <summary>
        /// A counter rather than a flag, so nested IgnoreCheckpoints scopes only re-enable
        /// checkpoints once the outermost one is disposed.
        /// </summary>
        private int _ignoreCheckpointsCounter;


        public IDisposable IgnoreCheckpoints()
        {
            _ignoreCheckpointsCounter++;
            return new Bracket(() => _ignoreCheckpointsCounter--);
        }

        /// <summary>
        /// Mirrors the keys queued in _finalisers, so a key already queued in any priority is not
        /// queued again and the loop in RunFinalisers can stop once it is empty.
        /// </summary>
        private readonly HashSet<object> _finaliserSet = new HashSet<object>();

        private readonly Dictionary<Priority, Queue<Tuple<object, Action>>> _finalisers
            = new Dictionary<Priority, Queue<Tuple<object, Action>>>();

        private readonly HashSet<IModelElement> _changedElements = new HashSet<IModelElement>();

        private Priority _lastRunPriority;

        private readonly List<IUndoableEvent> _undoStack = new List<IUndoableEvent>();
        private readonly Stack<int> _undoCheckPoints = new Stack<int>();

        private readonly Stack<int> _redoCheckPoints = new Stack<int>();

        /// <summary>
        /// -1 means no persisted point; the undo cursor never goes below zero, so IsPersisted stays
        /// false until SetPersistedPoint is called.
        /// </summary>
        private int _persistencyPoint = -1;

        /// <summary>
        /// The model change listener constructor.
        /// </summary>
        protected ModelRoot(IModel root, T modelClass) : base(root, modelClass)
        {
            // Every enum value gets a queue up front, so the indexers in AddTransactionFinaliser
            // and RunFinalisers never miss a key.
            foreach (var priority in Enum.GetValues(typeof(Priority)).OfType<Priority>())
                _finalisers.Add(priority, new Queue<Tuple<object, Action>>());
        }

        private ATransaction _currentTransaction;

        /// <summary>
        /// Function for adding a finaliser method. This function can be used with a Key, a unique key is used for
        /// one instance of the element every time the finalises method is registered but only called once.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="priority"></param>
        /// <param name="finaliser"></param>
        public void AddTransactionFinaliser(Object key, Priority priority, Action finaliser)
        {
            // Outside a transaction and outside undo or redo, Model priority and above runs at
            // once; lower priorities throw. During undo or redo the finaliser is queued and runs
            // in that step's RunFinalisers.
            if (_currentTransaction == null)
            {
                if (UndoRedoInProgress == false)
                {
                    if (priority >= Priority.Model) // Just run it, we are doing a silent refresh.
                    {
                        finaliser();
                        return;
                    }

                    throw new InvalidOperationException("No transaction in progress");
                }

                // continue presuming we have failed to check in undo in progress. 
            }

            // A duplicate key is ignored while the first one is still queued, even when the
            // priority or action differs; after it runs the key can be queued again.
            if (_finaliserSet.Contains(key))
                return;

            _finaliserSet.Add(key);
            _finalisers[priority].Enqueue(new Tuple<Object, Action>(key, finaliser));
        }

        /// <summary>
        /// Function for adding a finaliser method. Since an action is used the action is wrapped in a key class allowing
        /// the lambda function to run multiple times each transaction
        /// </summary>
        /// <param name="priority"></param>
        /// <param name="finaliser"></param>
        public void AddTransactionFinaliser(Priority priority, Action finaliser)
        {
            // Two wrappers of the same delegate compare equal, so re-adding the same method on the
            // same target within one transaction queues it once.
            AddTransactionFinaliser(new ActionKeyWrapper(finaliser), priority, finaliser);
        }

        /// <summary>
        /// Runs all the fianlisers intil they are all depleted.
        /// </summary>
        private void RunFinalisers()
        {
            // Runs one finaliser at a time and then rescans from the first enum value, so a newly
            // queued earlier priority always runs before any later one.
            while (_finaliserSet.Any())
            {
                foreach (var priority in Enum.GetValues(typeof(Priority)).OfType<Priority>())
                {
                    var queue = _finalisers[priority];

                    if (queue.IsEmpty()) continue;

                    var kvp = queue.Dequeue();
                    _finaliserSet.Remove(kvp.Item1);
                    _lastRunPriority = priority;
                    kvp.Item2();

                    // And start again from the top - a finaliser above could cause new finalisers below
                    break;
                }
            }

            Log("Ending Transaction");
        }

        public ITransaction Transaction()
        {
            Log("Starting Transaction");
            // Reset so each transaction starts tracking finaliser priority from Structural.
            _lastRunPriority = Priority.Structural;

            _currentTransaction = new ATransaction(
                    () =>
                    {
                        // Exceptions from finalisers are swallowed, and the current transaction is
                        // cleared even when they throw, so a failed commit cannot leave later
                        // edits attached to it.
                        try
                        {
                            Log("Running Finalisers");
                            RunFinalisers();
                        }
                        catch (Exception) //to avoid throwing exceptions in error handlers
                        {
                        }
                        finally
                        {
                            _currentTransaction = null;
                        }
                        OnTransactionEnded();
                    },
                    () =>
                    {
                        // Rollback undoes back to the checkpoint set when this transaction
                        // started, and any pending finalisers run within that undo.
                        Undo();
                        _currentTransaction = null;
                    }
                );

            // Records where this transaction's events begin; it must happen before any edits so
            // Undo knows the range to revert.
            SetCheckPoint();

            OnTransactionStarted();
            return _currentTransaction;
        }

        private void SetCheckPoint()
        {
            if (_ignoreCheckpointsCounter > 0 ||
                UndoRedoInProgress ||
                UnserialisationInProgress)
                return;

            // No new checkpoint if nothing was recorded since the last one, so empty transactions
            // do not make undo steps that change nothing.
            if (_undoCheckPoints.Any() && _undoCheckPoints.Peek() == _undoCursor)
                return;

            _undoCheckPoints.Push(_undoCursor);
        }

        /// <summary>
        /// Fix the current position as when the model was persisted
        /// </summary>
        public void SetPersistedPoint()
        {
            _persistencyPoint = _undoCursor;
        }

        /// <summary>
        /// Clears the undo - redo events from the stack while also maintaining the current model. Used when saving a model.
        /// </summary>
        public void ClearUndoRedoCheckPoints()
        {
            // The undo event list and cursor are kept, so IsPersisted still compares correctly
            // after clearing.
            _undoCheckPoints.Clear();
            _redoCheckPoints.Clear();
        }

        /// <summary>
        /// Returns true if a model is in a persisted state.
        /// </summary>
        public bool IsPersisted => _persistencyPoint == _undoCursor;


        /// <summary>
        /// Function to trigger undo last change
        /// </summary>
        public void Undo()
        {
            if (!CanUndo())
                return;
            Log("Starting Transaction");
            UndoRedoInProgress = true;
            try
            {
                _lastRunPriority = Priority.Structural;
                OnTransactionStarted();

                var checkpoint = _undoCheckPoints.Pop();
                // An empty step (cursor already at the checkpoint) pushes no redo point.
                if (_undoCursor != checkpoint)
                    _redoCheckPoints.Push(_undoCursor);

                // Events are undone newest first. Example: checkpoint 3 and cursor 7 undo indices 6,
                // 5, 4, 3.
                var eventsToUndo = _undoStack.GetRange(checkpoint, _undoCursor - checkpoint);
                eventsToUndo.Reverse();
                foreach (var item in eventsToUndo)
                    item.UndoChange();

                _undoCursor = checkpoint;
            

                RunFinalisers();

                OnTransactionEnded();
            }
            finally
            {
                UndoRedoInProgress = false;
            }
        }

        /// <summary>
        /// Function to trigger redo revert last undo
        /// </summary>
        public void Redo()
        {
            if (!CanRedo())
                return;
            Log("Starting Transaction");

            UndoRedoInProgress = true;
            _lastRunPriority = Priority.Structural; 
            OnTransactionStarted();

            try
            {
                var checkpoint = _redoCheckPoints.Pop();

                // Reapplies events oldest first from the cursor up to the redo point, and pushes the
                // old cursor back as an undo checkpoint.
                foreach (var item in _undoStack.GetRange(_undoCursor, checkpoint - _undoCursor))
                    item.RedoChange();

                _undoCheckPoints.Push(_undoCursor);
                _undoCursor = checkpoint;

                RunFinalisers();

                OnTransactionEnded();
            }
            finally
            {
                UndoRedoInProgress = false;
            }
        }

        /// <summary>
        /// Returns true if it is OK to undo the last change.
        /// </summary>
        public bool CanUndo()
        {
            return UnserialisationInProgress == false && _undoCheckPoints.Any();
        }

        /// <summary>
        /// Returns true if it is OK to redo the last change.
        /// </summary>
        public bool CanRedo()
        {
            // The redo point must lie ahead of the cursor, so an empty step cannot be redone.
            return UnserialisationInProgress == false && _redoCheckPoints.Any() && _redoCheckPoints.Peek() > _undoCursor;
        }

        /// <summary>
        /// Occurs when the transaction is started
        /// </summary>
        public event EventHandler TransactionStarted;

        /// <summary>
        /// Occurs when the transaction is ended
        /// </summary>
        public event EventHandler TransactionEnded;

        private void OnTransactionStarted()
        {
            // Cleared at the start as well as the end, so HasChanged only reports elements touched
            // in the current transaction or undo step.
            _changedElements.Clear();
            TransactionStarted?.Invoke(this, new EventArgs());
        }

        private void OnTransactionEnded()
        {
            TransactionEnded?.Invoke(this, new EventArgs());
            _changedElements.Clear();
        }

        public void OnModelElementChanged(IModelChangedEvent evt)
        {
            _changedElements.Add(evt.Element);
            // Events that happen while loading or during undo and redo are not recorded, so
            // replaying history does not add to it.
            if (!UnserialisationInProgress && !UndoRedoInProgress && evt is IUndoableEvent undoableEvent)
            {
                //clear any redo stack
                if (_redoCheckPoints.Any())
                {
                    // A new edit after an undo drops the redoable tail from the undo cursor
                    // onwards, and the redo points with it.
                    _undoStack.RemoveRange(_undoCursor, _undoStack.Count - _undoCursor);

                    //we have destroyed the persistency point in some way
                    if (_undoCursor < _persistencyPoint)
                        _persistencyPoint = -1;
                    _redoCheckPoints.Clear();
                }
                //push into undo stack

                _undoStack.Add(undoableEvent);
                _undoCursor++;
                
            }
        }

        /// <summary>
        /// Checks if an element has changed in this transaction.
        /// </summary>
        /// <param name="el"></param>
        /// <returns></returns>
        public bool HasChanged(IModelElement el)
        {
            return _changedElements.Contains(el);
        }

        private class ATransaction : ITransaction
        {
            private readonly Action _commit;
            private readonly Action _rollback;

            public ATransaction(Action commit, Action rollback)
            {
                _commit = commit;
                _rollback = rollback;
            }

            public void Commit()
            {
                _commit();
            }

            public void Rollback()
            {
                _rollback();
            }

            /// <summary>
            /// Disposing commits, so a using block without an explicit Rollback always commits.
            /// </summary>
            public void Dispose()
            {
                Commit();
            }
        }

        private void Log(string msg)
        {
           
        }

        private class NopDebugBlock : IDebugBlock
        {
            public void Dispose()
            {
            }

            public void Assign(string aspect, object value)
            {
            }
        }


        public IDebugBlock GetDebugBlock(IModelElement element)
        {
            return new NopDebugBlock();
        }

        private class Bracket : IDisposable
        {
            private readonly Action _onDispose;

            public Bracket(Action onDispose)
            {
                _onDispose = onDispose;
            }

            public void Dispose()
            {
                _onDispose();
            }
        }

        private class ActionKeyWrapper
        {
            private readonly Action _action;

            public ActionKeyWrapper(Action action)
            {
                _action = action;
            }

            /// <summary>
            /// Equality follows delegate equality, meaning the same target and method, not wrapper
            /// identity.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (ReferenceEquals(this, obj))
                    return true;
                if (!(obj is ActionKeyWrapper w))
                    return false;
                return Equals(_action, w._action);
            }

            public override int GetHashCode()
            {
                // Combines target and method the same way delegate equality does, so equal
                // wrappers hash alike; static methods have no target and use 0.
                return (_action.Target?.GetHashCode() ?? 0) ^ _action.Method.GetHashCode();
            }
        }
    }
}
