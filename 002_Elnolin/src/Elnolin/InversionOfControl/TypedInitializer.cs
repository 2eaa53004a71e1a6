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
            var type1 = typeof (TService);

            return serviceType == type1 ||
                   serviceType.GetTypeInfo().ImplementedInterfaces.Contains(type1);
        }

        public void InitializeInstance(object instance)
        {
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
