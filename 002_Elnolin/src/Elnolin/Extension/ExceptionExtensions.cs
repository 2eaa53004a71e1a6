using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Elnolin.Extension
{
    /// <summary>
    /// Helper methods for eases handling of exceptions.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Gets the message of the passed exception including all inner exceptions.
        /// Inner exceptions of <see cref="AggregateException"/> are queued into the
        /// main list of messages.
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        public static string GetMessageIncludingAllInnerExceptions(this Exception exception)
        {
            var messages = new List<string>();
            while (exception != null)
            {
                var aggregateException = exception as AggregateException;
                if (aggregateException != null)
                    for (int i = 0; i < aggregateException.InnerExceptions.Count; i++)
                    {
                        Exception innerException = aggregateException.InnerExceptions[i];
                        // Each inner exception is expanded through its own full chain, prefixed
                        // with its index.
                        messages.Add($"Aggregate [{i}] -> {GetMessageIncludingAllInnerExceptions(innerException)}");
                    }
                else
                    messages.Add($"Exception type: {exception.GetType().FullName} Message: {exception.Message}");
                // The aggregate's inner exceptions were already walked above, so the chain stops
                // here instead of following InnerException again.
                exception = aggregateException != null ? null : exception.InnerException;
            }
            return string.Join("\n", messages);
        }

        /// <summary>
        /// Rethrows the exception and keeps its stack trace.
        /// </summary>
        public static void Throw(this Exception exception)
        {
            // Capture keeps the original stack trace and adds the rethrow point, which a plain
            // throw of the exception would reset.
            ExceptionDispatchInfo.Capture(exception).Throw();
        }

        /// <summary>
        /// Rethrows the exception and keeps its stack trace; typed for use in expressions.
        /// </summary>
        public static T Throw<T>(this Exception exception)
        {
            exception.Throw();
            // Never reached, since Throw always raises; it only lets the call stand where a T
            // value is expected.
            return default(T);
        }
    }
}
