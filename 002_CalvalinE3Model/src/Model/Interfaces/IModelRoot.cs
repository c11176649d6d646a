using System;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Root of a model with transactions, undo and redo, and persistence tracking.
    /// </summary>
    public interface IModelRoot<T> : IModelEventHandler, IModelClassifier<T> where T : IModelClassElement
    {
        /// <summary>
        /// Raised around each transaction so listeners can batch updates.
        /// </summary>
        event EventHandler TransactionStarted;
        event EventHandler TransactionEnded;

        /// <summary>
        /// True while Undo or Redo replays changes, so handlers can skip side effects that would
        /// record new undo entries.
        /// </summary>
        bool UndoRedoInProgress { get; }

        /// <summary>
        /// True inside UnserialisingContext, when model locking is off.
        /// </summary>
        bool UnserialisationInProgress { get; }

/// <summary>
       /// Returns a <see cref="IDisposable"/> that can be used in a using statement to declare a block of code that disables model locking.
       /// The coder trusts they understand the consequences of disabling model protection, as it can lead to subtle and difficult to fix
       /// issues with the model state.
       /// </summary>
       /// <returns></returns>
        IDisposable UnserialisingContext();

        /// <summary>
        /// Returns true when the model is undergoing an upgrade (i.e. "changed element originator: Model Upgrade").
        /// </summary>
        bool ModelUpgradeInProgress { get; }

        /// <summary>
        /// Returns a <see cref="IDisposable"/> that can be used in a using statement to declare a block of code that treats the model as "in upgrade".
        /// The coder trusts they understand the consequences of disabling model protection, as it can lead to subtle and difficult to fix
        /// issues with the model state.
        /// </summary>
        /// <returns></returns>
        IDisposable ModelUpgradeContext();

        /// <summary>
        /// Returns a <see cref="IDisposable"/> that can be used in a using statement to declare a block of code that ignores checkpoints for operations in the block.
        /// Useful, for example when creating the default model on first startup and model has not been persisted before.
        /// </summary>
        /// <returns></returns>
        IDisposable IgnoreCheckpoints();

        /// <summary>
        /// Sets the current undo/redo point as being equal to current point in the db
        /// </summary>
        void SetPersistedPoint();

        /// <summary>
        /// Clears the undo/redo checkpoint collections, removing all points
        /// </summary>
        void ClearUndoRedoCheckPoints();

        /// <summary>
        /// Returns true if current state is what is persisted in database
        /// </summary>
        bool IsPersisted { get; }

        /// <summary>
        /// Undoes last change:
        /// Applies the last undo stack and moves it to the end of the redo stack
        /// </summary>
        void Undo();

        /// <summary>
        /// Redoes last undone change:
        /// Applies the last redo stack and moves it to the end of the undo stack
        /// </summary>
        void Redo();

        /// <summary>
        /// Returns if it is possible to call Undo() i.e. if the undo stack is non-empty:
        /// An empty undo stack means there is nothing to undo
        /// </summary>
        /// <returns></returns>
        bool CanUndo();

        /// <summary>
        /// Returns if it is possible to call Redo() i.e. if the Redo stack is non-empty:
        /// An empty redo stack means there is nothing to redo
        /// </summary>
        /// <returns></returns>
        bool CanRedo();

        /// <summary>
        /// Opens a transaction; finalisers, undo points and change events are handled when it ends.
        /// </summary>
        ITransaction Transaction();

        /// <summary>
        /// Callback that is executed at the end of transaction
        /// </summary>
        /// <param name="key">objects in multiple calls destined for same transaction finaliser are compared to key - and ignore by reference equality</param>
        /// <param name="priority">Determines the execution order of callback. Multiple calls will be executed in order of priority.</param>
        /// <param name="finaliser"></param>
        void AddTransactionFinaliser(object key, Priority priority, Action finaliser);

        /// <summary>
        /// Callback that is executed at the end of transaction As with the other overload of AddTransactionFinaliser but without a key object.
        /// </summary>
        /// <param name="priority">Determines the execution order of callback. Multiple calls will be executed in order</param>
        /// <param name="finaliser"></param>
        void AddTransactionFinaliser(Priority priority, Action finaliser);

        /// <summary>
        /// Setting this flag will preserve the value of any bitfield marked AutoUnset="true" when it is unlocked
        /// on completion of a transaction.
        /// 
        /// See <see cref="IParameter.LocksFields"/>.
        /// 
        /// Intended to be used in situations where changes to the model are significant enough to warrant resetting
        /// the state of the model in its entirety. The implication of this is that the system that uses this flag 
        /// is responsible for updating the model to a "clean" state after its transaction has completed.
        /// 
        /// An example of this feature in use is Postcard Import.
        /// </summary>
        bool PreserveBitFieldValuesAtUnlock { get; set; }

        /// <summary>
        /// True when the element changed in the current transaction.
        /// </summary>
        bool HasChanged(IModelElement el);

        /// <summary>
        /// Returns a debact block. Used to indicate to the model origin of pending set operations
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        IDebugBlock GetDebugBlock(IModelElement element);
    }

}
