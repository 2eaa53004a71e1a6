using System;
using System.Linq;
using System.Reflection;

namespace Elnolin.InversionOfControl
{
    /// <summary>
    /// Implementation of an <see cref="IInstanceInitializer"/> for initializing
    /// instances of types implementing <see cref="IInitializable"/>.
    /// </summary>
    public class InitializableInstanceInitializer : IInstanceInitializer
    {
        /// <inheritdoc />
        public bool CanHandleType(Type serviceType)
        {
            // Only implemented interfaces are checked, so IInitializable itself does not match,
            // only types implementing it.
            return serviceType.GetTypeInfo().ImplementedInterfaces.Any(x => x == typeof(IInitializable));
        }

        /// <inheritdoc />
        public void InitializeInstance(object instance)
        {
            var dependencyInitializer = instance as IInitializable;
            // Instances not implementing IInitializable are left untouched.
            if (dependencyInitializer == null) return;
            dependencyInitializer.Initialize();
        }
    }
}
