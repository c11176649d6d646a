/*
 * A publish/subscribe channel: Publish calls every current subscriber on the caller's thread, and
 * Subscribe returns a disposable that removes the action again, all under a lock on the list.
 */
using System;
using System.Collections.Generic;

namespace Calvalin.Util.Fibers
{
    public interface IChannel<T>
    {
        void Publish(T message);

        /// <summary>
        /// Calls the action with every message published from now on, until the result is disposed.
        /// </summary>
        IDisposable Subscribe(Action<T> action);
    }

    public class Channel<T> : IChannel<T>
    {
        private readonly List<Action<T>> _subscribers = new List<Action<T>>();

        public void Publish(T message)
        {
            Action<T>[] subscribers;
            lock (_subscribers)
            {
                // Taking a snapshot under the lock and calling outside it lets subscribers
                // subscribe or unsubscribe during Publish; one removed meanwhile may still get
                // this message.
                subscribers = _subscribers.ToArray();
            }
            foreach (var subscriber in subscribers)
            {
                // A throwing subscriber stops the loop, so later subscribers miss the message.
                subscriber(message);
            }
        }

        public IDisposable Subscribe(Action<T> action)
        {
            lock (_subscribers)
            {
                _subscribers.Add(action);
            }
            return new Unsubscriber(() =>
            {
                lock (_subscribers)
                {
                    // Removes only the first matching entry, so an action added twice stays
                    // subscribed once.
                    _subscribers.Remove(action);
                }
            });
        }

        private class Unsubscriber : IDisposable
        {
            private readonly Action _remove;

            public Unsubscriber(Action remove)
            {
                _remove = remove;
            }

            public void Dispose() => _remove();
        }
    }
}
