/*
 * Holds one log call's level, message and exception, all fixed by the constructor and read-only
 * afterwards since every setter is private.
 */
using System;
using LogLevel = Elnolin.Logging.LogLevel;

namespace Norviren.Typhon.Client.DataAccessLayer.Common.Logging
{
    public class CurrentRequestLogData
    {
        public CurrentRequestLogData(LogLevel logLevel, object message, Exception exception)
        {
            LogLevel = logLevel;
            Message = message;
            Exception = exception;
        }

        public Exception Exception { get; private set; }
        public LogLevel LogLevel { get; private set; }
        public object Message { get; private set; }
    }
}
