/*
 * Progress dialog owned by the main window. While it is loaded it disables the main window and
 * enables it again on close, and it shows a message and a bar that is either indeterminate or
 * filled to a fraction.
 */
using System;
using System.Windows;

namespace Calvalin.E3Gui
{
    public partial class ProgressBarWindow 
    {
        private readonly MainWindow _mainWindow;
        private Action _abortAction;

        public Action AbortAction
        {
            set
            {
                // A null action collapses the abort button, which is the only caller of the stored
                // action.
                _abortButton.Visibility = value == null ? Visibility.Collapsed : Visibility.Visible;
                _abortAction = value;
            }
        }

        public string Message
        {
            set
            {
                _textField.Text = value;
            }
        }

        public void SetIndeterminate()
        {
            _progressBar.IsIndeterminate = true;
        }

        public void SetProgress(double value)
        {
            _progressBar.IsIndeterminate = false;
            _progressBar.Value = value;
        }

        public ProgressBarWindow(MainWindow mainWindow)
        {
            _mainWindow = mainWindow;
            InitializeComponent();

            Loaded += (sender, e) => _mainWindow.IsEnabled = false;
            Closed += (sender, e) => _mainWindow.IsEnabled = true;
            _abortButton.Click += (sender, e) => _abortAction();

            Owner = mainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ResizeMode = ResizeMode.NoResize;
            SizeToContent = SizeToContent.WidthAndHeight;

            _progressBar.Minimum = 0.0;
            // With this 0 to 1 range, SetProgress takes a fraction: 0.25 fills a quarter of the
            // bar.
            _progressBar.Maximum = 1.0;
        }
    }
}
