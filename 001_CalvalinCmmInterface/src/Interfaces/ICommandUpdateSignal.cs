/*
 * Disposable source that takes an Action callback, named triggerUpdate, through Register.
 */
using System;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ICommandUpdateSignal : IDisposable
    {
        void Register(Action triggerUpdate);
    }
}
