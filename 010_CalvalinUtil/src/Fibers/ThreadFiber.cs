using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Calvalin.Util.Fibers
{
    /// <summary>
    /// A fiber with a background thread of its own.
    /// </summary>
    public class ThreadFiber : FiberBase
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly Thread _thread;

        public ThreadFiber(string name) : this(name, ApartmentState.MTA)
        {
        }

        protected ThreadFiber(string name, ApartmentState apartment)
        {
            _thread = new Thread(Run) { Name = name, IsBackground = true };
            _thread.SetApartmentState(apartment);
            _thread.Start();
        }

        protected override bool IsOnFiber => Thread.CurrentThread == _thread;

        protected override bool Post(Action action)
        {
            try
            {
                _queue.Add(action);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        private void Run()
        {
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                action();
            }
        }

        /// <summary>
        /// Stops taking work; what is already queued still runs, then the thread ends.
        /// </summary>
        public override void Dispose()
        {
            _queue.CompleteAdding();
        }
    }

    /// <summary>
    /// A thread fiber whose thread is single-threaded-apartment, as drivers that pump
    /// messages on their calling thread need.
    /// </summary>
    public class ThreadFiberWithDispatcher : ThreadFiber
    {
        public ThreadFiberWithDispatcher(string name) : base(name, ApartmentState.STA)
        {
        }
    }
}
