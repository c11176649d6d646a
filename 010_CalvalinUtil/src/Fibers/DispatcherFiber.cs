using System;
using System.Windows.Threading;

namespace Calvalin.Util.Fibers
{
    /// <summary>
    /// A fiber that runs its work on a WPF dispatcher's thread (the UI thread).
    /// </summary>
    public class DispatcherFiber : FiberBase
    {
        private readonly Dispatcher _dispatcher;

        public DispatcherFiber(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        protected override bool IsOnFiber => _dispatcher.CheckAccess();

        protected override bool Post(Action action)
        {
            if (_dispatcher.HasShutdownStarted)
            {
                return false;
            }
            _dispatcher.BeginInvoke(action);
            return true;
        }

        public override void Dispose()
        {
        }
    }
}
