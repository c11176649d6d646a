/*
 * Collects disposables in a list and, on Dispose, disposes them from the last added back to the
 * first, then empties the list; a second class is a no-op disposable with one shared instance.
 */
using System;
using System.Collections.Generic;

namespace Calvalin.Util
{
    /// <summary>
    /// Holds disposables and disposes them all, last added first.
    /// </summary>
    public class DisposablesHolder : IDisposable
    {
        private readonly List<IDisposable> _disposables;

        public DisposablesHolder()
        {
            _disposables = new List<IDisposable>();
        }

        /// <summary>
        /// Copies the given sequence, so later changes to it don't reach the holder.
        /// </summary>
        public DisposablesHolder(IEnumerable<IDisposable> disposables)
        {
            _disposables = new List<IDisposable>(disposables);
        }

        public void Add(IDisposable disposable)
        {
            _disposables.Add(disposable);
        }

        public void Dispose()
        {
            // Walking backwards releases later additions before earlier ones.
            for (var i = _disposables.Count - 1; i >= 0; i--)
            {
                _disposables[i].Dispose();
            }
            // Clearing makes a second Dispose do nothing; if an item throws, the list stays
            // uncleared and earlier items stay undisposed.
            _disposables.Clear();
        }
    }

    /// <summary>
    /// A disposable that does nothing.
    /// </summary>
    public class NopDisposable : IDisposable
    {
        public static readonly NopDisposable Instance = new NopDisposable();

        public void Dispose()
        {
        }
    }
}
