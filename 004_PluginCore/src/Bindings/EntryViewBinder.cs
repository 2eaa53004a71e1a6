using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Bindings
{
    public class EntryViewBinder : FrameworkElementBinder<ViewModels.EntryViewModel>, IFrameworkElementHandler, ISubscriptionBinder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanHandleFrameworkElement(FrameworkElement frameworkElement)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDisposable Subscribe(ViewModels.EntryViewModel viewModel, FrameworkElement frameworkElement)
        {
            return null;
        }
    }
}
