/*
 * Adapts an initializer written against one concrete implementation type to the untyped
 * initializer contract: a type is handled when it is TService itself or implements TService as an
 * interface.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Elnolin.InversionOfControl
{
    public abstract class TypedInitializer<TService, TImplementation> : IInstanceInitializer
        where TImplementation : class
    {
        protected abstract void InitializeInstance(TImplementation instance);

        public bool CanHandleType(Type serviceType)
        {
            var handledType = typeof (TService);

            return serviceType == handledType ||
                   serviceType.GetTypeInfo().ImplementedInterfaces.Contains(handledType);
        }

        public void InitializeInstance(object instance)
        {
            // The `as` cast turns any object that is not a TImplementation into null, so such an
            // object raises ArgumentNullException rather than an invalid cast error.
            InitializeInstanceCore(instance as TImplementation);
        }

        private void InitializeInstanceCore(TImplementation implementation)
        {
            if (implementation == null)
            {
                throw new ArgumentNullException("implementation");
            }

            InitializeInstance(implementation);
        }
    }
}
