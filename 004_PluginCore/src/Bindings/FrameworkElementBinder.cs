/*
 * Binds a WPF element to its view model only after the element is loaded and has a DataContext of
 * the expected type. Handle waits for the Loaded event when needed, and OnLoaded waits for a
 * non-null DataContext through a one-shot DataContextChanged handler that re-enters Handle. Once a
 * matching view model is found, any earlier subscription is disposed and replaced by the result of
 * the subclass's Subscribe. CommandBinder moves command-related values set on the element into a
 * CommandViewModel and clears them from the element.
 */
namespace Bindings
{
    using Norviren.Typhon.NorneDor.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Windows;

    public abstract class FrameworkElementBinder<TViewModel> : IFrameworkElementHandler
        where TViewModel : class
    {
        /// <summary>
        /// Result of the latest Subscribe call; it is disposed before each new subscription, so one
        /// binder instance keeps at most one.
        /// </summary>
        private IDisposable _subscription;

        public void Handle(FrameworkElement frameworkElement)
        {
            // An element that is already loaded is bound at once; the RoutedEventArgs passed in is
            // null, which works because OnLoaded reads only the sender.
            if (!(frameworkElement.IsLoaded))
                frameworkElement.Loaded += OnLoaded;
            else
                OnLoaded(frameworkElement, null);
        }

        void OnLoaded(object sender, RoutedEventArgs args)
        {
            var frameworkElement = (FrameworkElement)sender;

            if (frameworkElement.DataContext == null)
            {
                DependencyPropertyChangedEventHandler handler = null;

                // The variable is declared as null first so that the lambda can refer to itself
                // and unsubscribe.
                handler = (dataContextSender, dataContextArgs) =>
                {
                    // A change that leaves DataContext null is ignored, and the handler stays
                    // attached to wait for the next change.
                    if (frameworkElement.DataContext == null) return;

                    frameworkElement.DataContextChanged -= handler;
                    // This calls Handle rather than OnLoaded, so the loaded check runs again
                    // before binding.
                    Handle(frameworkElement);
                };

                frameworkElement.DataContextChanged += handler;
            }
            else
            {
                var viewModel = frameworkElement.DataContext as TViewModel;
                if (viewModel == null)
                {
                    // The DataContext is non-null here but cannot be cast to TViewModel, so it
                    // cannot be bound.
                    throw new InvalidOperationException($"DataContext type does not match ViewModel type, unable to find registered bindings for frameworkElement of {frameworkElement.DataContext.GetType()} and ViewModel type {typeof(TViewModel).Name}");
                }
                else
                {
                    // Disposing first keeps a re-bind, such as one after a DataContext change,
                    // from leaving the old subscription active.
                    _subscription?.Dispose();
                    _subscription = Subscribe(viewModel, frameworkElement);
                }
            }
        }

        public abstract bool CanHandleFrameworkElement(FrameworkElement frameworkElement);
        public abstract IDisposable Subscribe(TViewModel viewModel, FrameworkElement frameworkElement);
    }

    public class CommandBinder : FrameworkElementBinder<CommandViewModel>, ISubscriptionBinder
    {
        public override bool CanHandleFrameworkElement(FrameworkElement frameworkElement)
        {
            // Claims every element, whatever its type.
            return true;
        }

        public override IDisposable Subscribe(CommandViewModel viewModel, FrameworkElement frameworkElement)
        {
            /*
             * bind Command property
             */
            if (frameworkElement.GetCommand() != null)
            {
                // The value is copied before ClearValue runs, because clearing removes the
                // element's local value.
                viewModel.Command = frameworkElement.GetCommand();
                // Unbind to avoid conflicts and management issues
                frameworkElement.ClearValue(frameworkElement.GetCommandProperty());
            }

            /*
             * bind CommandParameter property
             */
            if (frameworkElement.GetCommandParameter() != null)
            {
                viewModel.CommandParameter = frameworkElement.GetCommandParameter();
                // Unbind to avoid conflicts and management issues
                frameworkElement.ClearValue(frameworkElement.GetCommandParameterProperty());
            }

            /*
             * bind IsDefault property
             */
            if (frameworkElement.GetIsDefault() != null)
            {
                // Copied only when the getter returns a value, so an element with no value leaves
                // the view model's IsDefault unchanged.
                viewModel.IsDefault = frameworkElement.GetIsDefault().GetValueOrDefault();
                // Unbind to avoid issues
                frameworkElement.ClearValue(frameworkElement.GetIsDefaultProperty());
            }

            /*
             * bind IsCancel property
             */
            if (frameworkElement.GetIsCancel() != null)
            {
                viewModel.IsCancel = frameworkElement.GetIsCancel().GetValueOrDefault();
                // Unbind to avoid issues
                frameworkElement.ClearValue(frameworkElement.GetIsCancelProperty());
            }

            /*
             * bind Text property
             */
            if (!string.IsNullOrWhiteSpace(frameworkElement.GetText()))
            {
                viewModel.Text = frameworkElement.GetText();
                // Unbind to avoid conflicts and management issues
                frameworkElement.ClearValue(frameworkElement.GetTextProperty());
            }

            // The base class stores this null and tolerates it through its null-conditional
            // Dispose.
            return null;
        }
    }
}
