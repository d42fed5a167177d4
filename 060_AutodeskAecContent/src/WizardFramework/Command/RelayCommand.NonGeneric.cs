using System;
using System.Diagnostics;
using System.Windows.Input;

namespace Autodesk.Aec.Content.WizardFramework.Command
{
    /// <summary>
    /// ICommand without a parameter; the command parameter is ignored. Same rules as
    /// RelayCommand&lt;T&gt;: a missing canExecute means always executable, and Execute does not
    /// consult CanExecute.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Action _preExecute;
        private readonly Func<bool> _canExecute;

        public RelayCommand(Action execute)
            : this(execute, null) { }

        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// preExecute, when given, runs before execute.
        /// </summary>
        public RelayCommand(Action preExecute, Action execute, Func<bool> canExecute)
            : this(execute, canExecute)
        {
            _preExecute = preExecute;
        }

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return _canExecute == null ? true : _canExecute();
        }

        public event EventHandler CanExecuteChanged
        {
            add { if (_canExecute != null) CommandManager.RequerySuggested += value; }
            remove { if (_canExecute != null) CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            if (_preExecute != null)
            {
                _preExecute();
            }
            _execute();
        }
    }
}
