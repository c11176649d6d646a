using System;
using System.Windows.Input;

namespace Calvalin.E3.MSI.CustomBA.ViewModel
{
    /// <summary>
    /// A command that runs an action when the optional condition allows it; RaiseCanExecuteChanged
    /// makes bound buttons ask the condition again.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        private EventHandler _canExecuteChanged;

        /// <summary>Also joins CommandManager.RequerySuggested, so bound controls re-query when WPF asks.</summary>
        public event EventHandler CanExecuteChanged
        {
            add { _canExecuteChanged += value; CommandManager.RequerySuggested += value; }
            remove { _canExecuteChanged -= value; CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            _execute();
        }

        public void RaiseCanExecuteChanged()
        {
            _canExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
