/*
 * Follows the same command pattern as the parameterless version, but the handler and predicate
 * take a value of type T converted from the command parameter.
 */
using System;
using System.Windows.Input;

namespace Typhon.PluginHost.Commands
{
    /// Delegate Command that can be used for buttons or iinvokable elements.

    /// Represents the object that is affected by this command
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _handler;
        private readonly Func<T, bool> _canExecute;

        #region Constructor
        public DelegateCommand(Action<T> handler, Func<T, bool> canExecute = null)
        {
            _handler = handler;
            _canExecute = canExecute;
            IsEnabled = true;
        }

        #endregion

        #region ICommand members

        public event EventHandler CanExecuteChanged;

        public bool IsEnabled { get; set; }

        public bool CanExecute(object parameter)
        {
            // A parameter that is not a T, including null, becomes default(T); e.g. for T = int, a
            // string "5" or null reaches the predicate as 0.
            T typedParameter = parameter is T ? (T)parameter : default(T);
            return IsEnabled && (_canExecute == null || _canExecute(typedParameter));
        }

        public void Execute(object parameter)
        {
            // CanExecute is checked first with the same conversion, so the handler gets the value
            // the predicate approved.
            if (_handler != null && CanExecute(parameter))
            {
                T typedParameter = parameter is T ? (T)parameter : default(T);
                _handler(typedParameter);
            }
        }

        #endregion

        #region Methods

        /// Manually fires CanExecuteChanged event to let commanding infrastructure reevaulate CanExecute

        public void RaiseCanExecuteChanged()
        {
            // Copied to a local so an unsubscribe between the check and the call cannot leave a
            // null delegate.
            EventHandler canExecuteChanged = CanExecuteChanged;
            if (canExecuteChanged != null)
            {
                canExecuteChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
