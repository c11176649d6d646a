using System;
using System.Windows;

namespace Calvalin.E3Gui
{
    /// <summary>
    /// Shows an exception nobody handled: its type, message and stack trace, over the given window
    /// when there is one on this thread.
    /// </summary>
    public static class UnhandledExceptionDialog
    {
        public static void ShowUnhandledException(Window owner, string type, string message, string stackTrace)
        {
            var text = type + ": " + message + Environment.NewLine + Environment.NewLine + stackTrace;
            const string caption = "Unhandled Exception";
            if (owner != null && owner.CheckAccess())
                MessageBox.Show(owner, text, caption, MessageBoxButton.OK, MessageBoxImage.Error);
            else
                MessageBox.Show(text, caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
