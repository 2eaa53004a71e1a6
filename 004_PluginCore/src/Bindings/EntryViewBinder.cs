/*
 * Binds an EntryViewModel to WPF framework elements, and claims every element it is asked about.
 */
using System;
using System.Windows;

namespace Bindings
{
    public class EntryViewBinder : FrameworkElementBinder<ViewModels.EntryViewModel>, IFrameworkElementHandler, ISubscriptionBinder
    {
        public override bool CanHandleFrameworkElement(FrameworkElement frameworkElement)
        {
            // No check is made, so even a null element gets true.
            return true;
        }

        public override IDisposable Subscribe(ViewModels.EntryViewModel viewModel, FrameworkElement frameworkElement)
        {
            return null;
        }
    }
}
