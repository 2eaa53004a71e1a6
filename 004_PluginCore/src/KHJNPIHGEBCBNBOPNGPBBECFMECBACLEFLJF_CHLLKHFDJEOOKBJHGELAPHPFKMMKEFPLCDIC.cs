using Norviren.Typhon.NorneDor.Hosting;
using Norviren.Typhon.NorneDor.Queueing;

namespace Norviren.Typhon.NorneDor.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="IApplicationBuilder"/>.
    /// </summary>
    public static class ApplicationBuilderExtensions
    {
        /// <summary>
        /// Uses the working queue.
        /// </summary>
        /// <param name="appBuilder">The application builder.</param>
        public static IApplicationBuilder UseWorkingQueue(this IApplicationBuilder appBuilder)
        {
            return appBuilder.UseWorkingQueue<WorkingQueue>();
        }

        /// <summary>
        /// Uses the working queue.
        /// </summary>
        /// <param name="appBuilder">The application builder.</param>
        public static IApplicationBuilder UseWorkingQueue<T>(this IApplicationBuilder appBuilder)
            where T : class, IWorkingQueue
        {
            RegisterWorkingQueue<T>(ApplicationCore.Services);
            ConfigureWorkingQueue<T>(ApplicationCore.Services);
            return appBuilder;
        }

        /// <summary>
        /// Registers the IWorkingQueue implementation.
        /// </summary>
        private static void RegisterWorkingQueue<T>(SimpleInjector.Container ioc)
            where T : class, IWorkingQueue
        {
        }

        /// <summary>
        /// Configures the IWorkingQueue implementation.
        /// </summary>
        private static void ConfigureWorkingQueue<T>(SimpleInjector.Container ioc)
            where T : class, IWorkingQueue
        {
        }
    }
}
