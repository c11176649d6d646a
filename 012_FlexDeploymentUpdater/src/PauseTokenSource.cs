using System.Threading;
using System.Threading.Tasks;

namespace Flex.Deployment.Updater {

    /// <summary>
    ///     The <see cref="PauseTokenSource.IsPaused"/> property enables an async operation to be paused and unpaused.
    /// </summary>
    public class PauseTokenSource
    {
		/// <summary>
		/// A non-null value means paused; waiters await its Task until unpause completes it.
		/// </summary>
		private volatile TaskCompletionSource<bool> _paused;
		private static readonly Task CompletedTask = Task.FromResult(true);
        private readonly CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        ///      Constructor for the <see cref="PauseTokenSource"/> class.
        /// </summary>
        public PauseTokenSource()
        {
            _cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        ///      Gets and sets whether this token source is paused. 
        ///      Setting this will pause or unpause any tokens using it.
        /// </summary>
        public bool IsPaused
		{
			get { return _paused != null; }
			set
			{
				if (value)
				{
					// Only installs a new source when none is present, so repeated pauses share
					// one source.
					Interlocked.CompareExchange(ref _paused, new TaskCompletionSource<bool>(
                        TaskCreationOptions.RunContinuationsAsynchronously), null);
				}
				else
				{
					// The CAS loop makes sure only the thread that cleared the field completes the
					// source, so a concurrent pause is never lost.
					while (true)
					{
						var tcs = _paused;
                        if (tcs == null) return;
                        if (Interlocked.CompareExchange(ref _paused, null, tcs) != tcs) continue;
                        tcs.TrySetResult(true);
                        break;
					}
				}
			}
		}

        internal Task WaitWhilePausedAsync()
        {
            // Adds a new registration on every call, so they accumulate over a long download.
            // Cancel faults any pending pause wait.
            _cancellationTokenSource.Token.Register(() => { 
                    _paused?.TrySetCanceled(_cancellationTokenSource.Token);
                }, useSynchronizationContext: false);

            return _paused == null ? CompletedTask : _paused.Task;
        }

        internal void Cancel()
        {
            _cancellationTokenSource.Cancel();
        }
	}
}
