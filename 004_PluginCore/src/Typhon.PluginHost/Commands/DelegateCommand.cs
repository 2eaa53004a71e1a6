/*
 * Wraps a parameterless action as an ICommand whose availability combines a settable IsEnabled
 * flag with an optional predicate, and which tells listeners to re-query only when
 * RaiseCanExecuteChanged is called.
 */
using System;
using System.Windows.Input;

namespace Typhon.PluginHost.Commands
{
    /// Delegate Command that can be used for buttons or iinvokable elements.
    public class DelegateCommand : ICommand
    {
        private readonly Action _handler;
        private readonly Func<bool> _canExecute;

        #region Constructor
        public DelegateCommand(Action handler, Func<bool> canExecute = null)
        {
            _handler = handler;
            _canExecute = canExecute;
            // Commands start enabled; setting IsEnabled later does not raise CanExecuteChanged by
            // itself.
            IsEnabled = true;
        }

        #endregion

        #region ICommand members



        public event EventHandler CanExecuteChanged;

        public bool IsEnabled { get; set; }

        public bool CanExecute(object parameter)
        {
            // The parameter is ignored; with no predicate only IsEnabled decides.
            return IsEnabled && (_canExecute == null || _canExecute());
        }

        public void Execute(object parameter)
        {
            // Execute re-checks CanExecute, so invoking a disabled command or one with no handler
            // does nothing.
            if (_handler != null && CanExecute(parameter))
            {
                _handler();
            }
        }

        #endregion

        #region Methods

        /// Manually fires CanExecuteChanged event to let commanding infrastructure reevaulate CanExecute

        public void RaiseCanExecuteChanged()
        {
            EventHandler canExecuteChanged = CanExecuteChanged;
            if (canExecuteChanged != null)
            {
                canExecuteChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
