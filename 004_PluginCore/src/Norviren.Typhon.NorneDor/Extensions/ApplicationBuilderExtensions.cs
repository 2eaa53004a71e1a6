using Elnolin.AppConfiguration;
using Elnolin.InversionOfControl;
using Elnolin.WorkingQueue;

namespace Norviren.Typhon.NorneDor.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="IAppBuilder"/>.
    /// </summary>
    public static class ApplicationBuilderExtensions
    {
        /// <summary>
        /// Uses the working queue.
        /// </summary>
        /// <param name="appBuilder">The application builder.</param>
        public static IAppBuilder UseWorkingQueue(this IAppBuilder appBuilder)
        {
            return appBuilder.UseWorkingQueue<WorkingQueue>();
        }

        /// <summary>
        /// Uses the working queue.
        /// </summary>
        /// <param name="appBuilder">The application builder.</param>
        public static IAppBuilder UseWorkingQueue<T>(this IAppBuilder appBuilder)
            where T : class, IWorkingQueue
        {
            appBuilder.AddTypeRegistration(RegisterWorkingQueue<T>);
            appBuilder.AddInitializeScript(ConfigureWorkingQueue<T>);
            return appBuilder;
        }

        /// <summary>
        /// Registers the IWorkingQueue implementation.
        /// </summary>
        private static void RegisterWorkingQueue<T>(IIoC ioc)
            where T : class, IWorkingQueue
        {
            ioc.Register<IWorkingQueue, T>(Scope.Singleton);
        }

        /// <summary>
        /// Configures the IWorkingQueue implementation.
        /// </summary>
        private static void ConfigureWorkingQueue<T>(IIoC ioc)
            where T : class, IWorkingQueue
        {
            ioc.Get<IWorkingQueue>().Start();
        }
    }
}
