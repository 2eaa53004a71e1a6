/*
 * Read-only record of one log call's level, message object and exception, each set once by the
 * constructor and exposed through getters.
 */
using System;

namespace Elnolin.Logging
{
    public class LogEventArgs
    {
        public LogEventArgs(LogLevel logLevel, object message, Exception exception)
        {
            Exception = exception;
            LogLevel = logLevel;
            Message = message;
        }

        public Exception Exception { get; private set; }

        public LogLevel LogLevel { get; private set; }

        public object Message { get; private set; }
    }
}
