/*
 * Asynchronous mutual exclusion: Lock returns a task that completes with an IDisposable once the
 * caller owns the mutex, and disposing it releases ownership. Waiters are queued and granted in
 * FIFO order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Calvalin.Util
{
    public class TaskMutex
    {
        private readonly Queue<TaskCompletionSource<IDisposable>> _users
            = new Queue<TaskCompletionSource<IDisposable>>();

        private readonly object _lock = new object();

        private bool _isLocked;

        public Task<IDisposable> Lock()
        {
            lock (_lock)
            {
                var source = new TaskCompletionSource<IDisposable>();
                if (_isLocked)
                {
                    _users.Enqueue(source);
                }
                else
                {
                    // Uncontended: the caller gets an already completed task.
                    _isLocked = true;
                    source.SetResult(new Unlocker(this));
                }

                return source.Task;
            }
        }

        private void Unlock()
        {
            TaskCompletionSource<IDisposable> next;
            lock (_lock)
            {
                if (_users.IsEmpty())
                {
                    _isLocked = false;
                    return;
                }
                // _isLocked stays true: ownership passes straight to the dequeued waiter, so a new
                // Lock call cannot slip in between.
                next = _users.Dequeue();
            }
            // SetResult runs outside _lock, since continuations may run inline on this thread.
            next.SetResult(new Unlocker(this));
        }

        /// <summary>
        /// Handle given to the owner; its Dispose releases the mutex.
        /// </summary>
        private class Unlocker : IDisposable
        {
            private readonly TaskMutex _mutex;
            public Unlocker(TaskMutex mutex) { _mutex = mutex; }
            public void Dispose() { _mutex.Unlock(); }
        }
    }
}
