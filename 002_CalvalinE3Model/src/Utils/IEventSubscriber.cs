using System;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    ///     The interface about event bracketing.
    /// </summary>
    /// <seealso cref="T:System.IDisposable" />
    public interface IEventSubscriber : IDisposable

    {
        /// <summary>
        ///     Gets a value indicating whether this instance is initialising.
        /// </summary>
        /// <value><c>true</c> if this instance is initialising; otherwise, <c>false</c>.</value>
        bool IsInitialising { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is disposing.
        /// </summary>
        /// <value><c>true</c> if this instance is disposing; otherwise, <c>false</c>.</value>
        bool IsDisposing { get; }
    }
}
