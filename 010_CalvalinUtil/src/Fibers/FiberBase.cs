using System;
using System.Threading.Tasks;

namespace Calvalin.Util.Fibers
{
    /// <summary>
    /// The queuing forms of a fiber, built on Post, which runs an action on the fiber's thread.
    /// Work queued after Dispose is dropped: its tasks are cancelled and blocking calls return at once.
    /// </summary>
    public abstract class FiberBase : IFiber
    {
        protected abstract bool Post(Action action);

        protected abstract bool IsOnFiber { get; }

        public abstract void Dispose();

        public void Enqueue(Action action)
        {
            Post(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // An action queued without a task has no caller to report to.
                    if (FileLog.AppDataDir != null)
                    {
                        FileLog.Log("errors.log", e.ToString());
                    }
                }
            });
        }

        public Task EnqueueAsync(Action action)
        {
            return EnqueueAsync(() =>
            {
                action();
                return true;
            });
        }

        public Task<T> EnqueueAsync<T>(Func<T> func)
        {
            var tcs = new TaskCompletionSource<T>();
            var posted = Post(() =>
            {
                try
                {
                    tcs.SetResult(func());
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            if (!posted)
            {
                tcs.SetCanceled();
            }
            return tcs.Task;
        }

        public void BlockingEnqueue(Action action)
        {
            BlockingEnqueue(() =>
            {
                action();
                return true;
            });
        }

        public T BlockingEnqueue<T>(Func<T> func)
        {
            // Queuing from the fiber's own thread would wait for itself: run inline instead.
            if (IsOnFiber)
            {
                return func();
            }
            var task = EnqueueAsync(func);
            try
            {
                return task.Result;
            }
            catch (AggregateException e) when (e.InnerException is TaskCanceledException)
            {
                return default(T);
            }
            catch (AggregateException e)
            {
                throw e.InnerException ?? e;
            }
        }
    }
}
