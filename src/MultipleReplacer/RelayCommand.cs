/*
 * Wraps a parameterless action and an optional condition as an ICommand. A missing condition means
 * the command is always enabled, and the command parameter is ignored.
 */
using System;
using System.Windows.Input;

namespace MultipleReplacer
{
    public class RelayCommand : ICommand
    {
        #region Fields

        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        #endregion

        #region .Ctor

        public RelayCommand(Action execute) : this(execute, null)
        {
        }

        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            this._execute = execute ?? throw new ArgumentNullException("execute");
            this._canExecute = canExecute;
        }

        #endregion

        #region ICommand Members

        public event EventHandler CanExecuteChanged
        {
            // Forwards subscriptions to CommandManager.RequerySuggested, so WPF re-queries
            // CanExecute on its own input and focus events rather than on a call from this class.
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            return this._canExecute == null || this._canExecute();
        }

        public void Execute(object parameter)
        {
            this._execute();
        }

        #endregion
    }
}
