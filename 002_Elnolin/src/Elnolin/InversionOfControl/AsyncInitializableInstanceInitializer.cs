/*
 * Starts asynchronous initialization of resolved instances that implement IAsyncInitializable and
 * passes them the app lifecycle's cancellation token, taken from the container.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Elnolin.InversionOfControl
{
    public class AsyncInitializableInstanceInitializer : IInstanceInitializer
    {
        private readonly IIoC ioc;

        public AsyncInitializableInstanceInitializer(IIoC ioc)
        {
            this.ioc = ioc;
        }

        public bool CanHandleType(Type serviceType)
        {
            // Only interfaces that the type implements count, so a serviceType that is the
            // IAsyncInitializable interface itself does not match.
            return serviceType.GetTypeInfo().ImplementedInterfaces.Any(x => x == typeof (IAsyncInitializable));
        }

        public void InitializeInstance(object instance)
        {
            var initializable = instance as IAsyncInitializable;
            if (initializable == null)
            {
                return;
            }

            var lifecycle = ioc.Get<AppConfiguration.IAppLifecycle>();
            var cancellationToken = lifecycle.CancellationToken;
            // If the lifecycle is already cancelled, initialization is skipped entirely rather
            // than starting work that would be cancelled at once.
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }
            initializable.InitializeAsync(cancellationToken);
        }
    }
}
