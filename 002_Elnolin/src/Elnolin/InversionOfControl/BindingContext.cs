/*
 * Mutable holder exposing a single ServiceType for IBindingContext consumers.
 */
using System;

namespace Elnolin.InversionOfControl {
    public class BindingContext : IBindingContext {
        public BindingContext() {
        }

        //-------------------------------------------------------------

        public Type ServiceType {
            get;
            set;
        }
    }
}
