/*
 * Registers one shared initializer with the container. At shutdown, the lifecycle is cancelled and
 * the call then blocks until the instances that initializer still tracks have finished.
 */
using Elnolin.Applications;
using Elnolin.InversionOfControl;

namespace Elnolin.AppConfiguration
{
    public static class AppLifecycleExtensions
    {
        public static IAppBuilder UseAppLifecycle(this IAppBuilder appBuilder)
        {

            var initializer = new ObservableAsyncInitializableInstanceInitializer();

            

            appBuilder.AddTypeRegistration(ioc => { ioc.RegisterInitializer(initializer); });
            appBuilder.AddShutDownScript(ioc =>
            {
                var lifecycle = ioc.Get<IAppLifecycle>();
                // Cancellation is signalled before the wait, so any initialization that observes
                // the lifecycle token can end before WaitFinished blocks.
                lifecycle.Cancel();

                initializer.WaitFinished();
            }
                );

            return appBuilder;
        }
    }
}
