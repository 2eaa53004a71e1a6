using System;
using System.Windows.Input;

namespace Elnolin.Commands
{
    /// <summary>
    /// A command whose sole purpose is to 
    /// relay its functionality to other
    /// objects by invoking delegates. The
    /// default return value for the CanExecute
    /// method is 'true'.
    /// </summary>
    public class RelayCommand : ICommand
    {
        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="handler">The execution logic.</param>
        /// <param name="canExecute">The execution status logic.</param>
        public RelayCommand(Action handler, Func<bool> canExecute = null)
        {
            _handler = handler;
            _canExecute = canExecute;
            if (canExecute == null)
            {
                _isEnabled = true;
            }
        }

        public event EventHandler CanExecuteChanged;

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            set
            {
                if (value == _isEnabled)
                {
                    return;
                }
                _isEnabled = value;
                RaiseCanExecuteChanged();
            }
        }

        public bool CanExecute(object parameter)
        {
            if (_canExecute != null)
            {
                IsEnabled = _canExecute();
            }
            return IsEnabled;
        }

        private readonly Func<bool> _canExecute;
        public void Execute(object parameter)
        {
            _handler();
        }

        private readonly Action _handler;
        private bool _isEnabled;

        public void RaiseCanExecuteChanged()
        {
            EventHandler canExecuteChanged = CanExecuteChanged;
            if (canExecuteChanged != null)
            {
                canExecuteChanged(this, EventArgs.Empty);
            }
        }
    }
}
