/*
 * Wraps a delegate as a WPF ICommand, so a view model can bind a button to an action and to an
 * optional predicate that says whether the action may run.
 */
using System;
using System.Windows.Input;

namespace Calvalin.E3.ViewModel.Utils
{
    /// <summary>
    /// A command that runs an action, when the optional predicate allows it.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // With no predicate the command can always run; otherwise the predicate decides from
            // the same parameter that Execute receives.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
