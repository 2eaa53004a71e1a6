/*
 * Ties a queue resolved from the container to the app's lifetime: an initialize script starts it
 * and a shutdown script stops it. The parameterless overload resolves IWorkingQueue itself, while
 * the generic overload lets a specific registered queue type be resolved instead.
 */
using Elnolin.InversionOfControl;
using Elnolin.WorkingQueue;

namespace Elnolin.AppConfiguration
{
    public static class WorkingQueueExtensions
    {
        public static IAppBuilder UseWorkingQueue(this IAppBuilder appBuilder)
        {
            return UseWorkingQueue<IWorkingQueue>(appBuilder);
        }

        public static IAppBuilder UseWorkingQueue<T>(this IAppBuilder appBuilder) where T : class, IWorkingQueue
        {
            appBuilder.AddInitializeScript(StartWorkingQueue<T>);
            appBuilder.AddShutDownScript(StopWorkingQueue<T>);

            return appBuilder;
        }

        private static void StartWorkingQueue<T>(IIoC ioc) where T : class, IWorkingQueue
        {
            var workingQueue = (IWorkingQueue) ioc.Get<T>();
            workingQueue.Start();
        }

        private static void StopWorkingQueue<T>(IIoC ioc) where T : class, IWorkingQueue
        {
            var workingQueue = (IWorkingQueue) ioc.Get<T>();
            workingQueue.Stop();
        }
    }
}
