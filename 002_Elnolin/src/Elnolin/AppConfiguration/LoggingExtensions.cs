/*
 * Adds an initialize script that resolves the logger factory from the container and applies the
 * chosen level, which the lambda captures when UseLogLevel is called.
 */
using Elnolin.InversionOfControl;
using Elnolin.Logging;

namespace Elnolin.AppConfiguration
{
    public static class LoggingExtensions
    {
        public static IAppBuilder UseLogLevel(this IAppBuilder appBuilder, LogLevel logLevel)
        {
            appBuilder.AddInitializeScript(ioc =>
            {
                var logger = ioc.Get<ILoggerFactory>();

                logger.SetLogLevel(logLevel);
            });

            return appBuilder;
        }
    }
}
