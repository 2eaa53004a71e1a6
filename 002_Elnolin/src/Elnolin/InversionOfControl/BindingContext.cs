using System;
using System.Runtime.CompilerServices;

namespace Elnolin.InversionOfControl {
    public class BindingContext : IBindingContext {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BindingContext() {
        }

        //-------------------------------------------------------------

        public Type ServiceType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
