/*
 * Builds the application by running a configuration script on a new AppBuilder over the given IoC
 * container, then executing it; IocModuleExtensions queues module setup as a type registration.
 */
using System;
using Elnolin.InversionOfControl;
using Elnolin.Logging;

namespace Elnolin.AppConfiguration
{
    public static class IocModuleExtensions
    {
        public static IAppBuilder UseIoCModules(this IAppBuilder appBuilder, params IIoCModule[] iocModules)
        {
            // Modules are only captured here; each one's Initialize runs, in array order, when the
            // builder invokes this registration with its container.
            appBuilder.AddTypeRegistration(ioc => 
            {
                foreach (IIoCModule iocModule in iocModules)
                {
                    iocModule.Initialize(ioc);
                }
            });

            return appBuilder;
        }
    }

    public static class App
    {
        public static IAppBuilder Configure<T>(IIoC ioc)
            where T : IAppBuilderConfiguration, new()
        {
            var appBuilderConfiguration = new T();
            return Configure(ioc, appBuilderConfiguration.Configure);
        }

        public static IAppBuilder Configure(IIoC ioc, Action<IAppBuilder> configurationScript)
        {
            // set current ioc container for external delegation
            IoC.Current = ioc;

            var appBuilder = new AppBuilder(ioc);
            configurationScript(appBuilder);

            try
            {
                appBuilder.Execute();
            }
            catch (Exception ex)
            {
                // Failures in Execute are logged only if a logger factory is registered, and the
                // rethrow keeps the original stack; errors from the script itself are not caught.
                if (ioc.IsRegistered<ILoggerFactory>())
                {
                    ILogger logger = ioc.Get<ILoggerFactory>().CreateLogger("AppConfiguration");
                    logger.Error(ex, "Error loading application.");
                }

                throw;
            }

            return appBuilder;
        }
    }
}
