/*
 * ICommand that passes Execute to a typed handler. When a predicate is given, it recomputes
 * IsEnabled from that predicate on every CanExecute call. Without a predicate, availability is
 * whatever IsEnabled was last set to, starting at true. Any real change of IsEnabled raises
 * CanExecuteChanged, including a change made from inside CanExecute.
 */
using System;
using System.Windows.Input;

namespace Elnolin.Commands
{
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> handler;
        private readonly Func<T, bool> canExecute;
        private bool isEnabled = true;

        public RelayCommand(Action<T> handler, Func<T, bool> canExecute = null)
        {
            this.handler = handler;
            this.canExecute = canExecute;

            if (canExecute == null)
            {
                isEnabled = true;
            }
        }

        public event EventHandler CanExecuteChanged;

        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled)
                {
                    return;
                }

                isEnabled = value;

                RaiseCanExecuteChanged();
            }
        }

        public bool CanExecute(object parameter)
        {
            if (canExecute != null)
            {
                // The cast throws InvalidCastException when parameter is not a T, and a null
                // parameter fails for a non-nullable value-type T.
                IsEnabled = canExecute((T)parameter);
            }

            return IsEnabled;
        }

        public void Execute(object parameter)
        {
            handler((T)parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            // Copying the event to a local first means an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            EventHandler handler = CanExecuteChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
