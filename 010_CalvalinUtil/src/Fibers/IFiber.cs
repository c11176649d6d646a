using System;
using System.Threading.Tasks;

namespace Calvalin.Util.Fibers
{
    /// <summary>
    /// Runs queued work one item at a time, in the order queued, on one thread of its own.
    /// </summary>
    public interface IFiber : IDisposable
    {
        void Enqueue(Action action);

        Task EnqueueAsync(Action action);

        Task<T> EnqueueAsync<T>(Func<T> func);

        /// <summary>
        /// Runs the action and waits for it; its exception is rethrown to the caller.
        /// </summary>
        void BlockingEnqueue(Action action);

        T BlockingEnqueue<T>(Func<T> func);
    }
}
