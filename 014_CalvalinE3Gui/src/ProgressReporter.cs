/*
 * Lets background work drive the progress dialog. Every member queues its change onto the UI
 * dispatcher fiber instead of touching the window directly. Close swaps in a fresh window so that
 * the reporter can be shown again.
 */
using System;
using Calvalin.E3;
using Calvalin.Util.Fibers;

namespace Calvalin.E3Gui
{
    public class ProgressReporter : IProgressReporter
    {
        private readonly DispatcherFiber _uiFiber;
        private readonly MainWindow _mainWindow;
        private ProgressBarWindow _view;

        public ProgressReporter(DispatcherFiber uiFiber, MainWindow mainWindow)
        {
            _uiFiber = uiFiber;
            _mainWindow = mainWindow;

            // The window is built here and not through the fiber, so the constructor has to run on
            // the UI thread.
            _view = new ProgressBarWindow(_mainWindow);
        }

        public string Message
        {
            set
            {
                _uiFiber.Enqueue(() => _view.Message = value);
            }
        }

        public Action AbortAction
        {
            set
            {
                _uiFiber.Enqueue(() => _view.AbortAction= value);
            }
        }

        public void SetIndeterminate()
        {
            _uiFiber.Enqueue(_view.SetIndeterminate);
        }

        public void SetProgress(double value)
        {
            _uiFiber.Enqueue(() => _view.SetProgress(value));
        }

        public void Show()
        {
            _uiFiber.Enqueue(() => _view.ShowDialog());
        }

        public void Close()
        {
            _uiFiber.Enqueue(() =>
                                 {
                                     _view.Close();
                                     // A closed WPF window can't be shown again. The replacement
                                     // starts with no message or abort action set.
                                     _view = new ProgressBarWindow(_mainWindow);
                                 });
        }
    }
}
