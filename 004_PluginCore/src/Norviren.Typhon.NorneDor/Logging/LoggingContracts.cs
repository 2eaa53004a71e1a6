/*
 * Declares the logging contracts. A log writer creates named or type-bound loggers, sets the level
 * and shuts down. Each logger exposes one enabled flag per level, from Trace to Fatal, and three
 * overloads per level. A request log store accepts entries of any type.
 */
using System;
using LogLevel = Elnolin.Logging.LogLevel;

namespace Norviren.Typhon.NorneDor.Logging
{
    public interface ILogWriter
    {
        ILogger CreateLogger(Type type);

        ILogger CreateLogger(string name);

        void SetLogLevel(LogLevel logLevel);

        void Shutdown();
    }

    public interface ILogger
    {
        Type Type { get; }

        string Name { get; }

        bool IsDebugEnabled { get; }

        bool IsInfoEnabled { get; }

        bool IsTraceEnabled { get; }

        bool IsWarnEnabled { get; }

        bool IsErrorEnabled { get; }

        bool IsFatalEnabled { get; }

        /// <summary>
        /// With a single string argument, a call binds to the format overload below rather than
        /// this object one, because string is a closer match than object.
        /// </summary>
        void Debug(object message, Exception exception = null);

        void Debug(string format, params object[] args);

        /// <summary>
        /// With an exception as the first argument, a call binds here, as the Error call in the
        /// account test does.
        /// </summary>
        void Debug(Exception exception, string format, params object[] args);

        void Info(object message, Exception exception = null);

        void Info(string format, params object[] args);

        void Info(Exception exception, string format, params object[] args);

        void Trace(object message, Exception exception = null);

        void Trace(string format, params object[] args);

        void Trace(Exception exception, string format, params object[] args);

        void Warn(object message, Exception exception = null);

        void Warn(string format, params object[] args);

        void Warn(Exception exception, string format, params object[] args);

        void Error(object message, Exception exception = null);

        void Error(string format, params object[] args);

        void Error(Exception exception, string format, params object[] args);

        void Fatal(object message, Exception exception = null);

        void Fatal(string format, params object[] args);

        void Fatal(Exception exception, string format, params object[] args);
    }

    public interface IRequestLogStore
    {
        /// <summary>
        /// The method is generic with no constraint on T, so any entry type can be passed without a
        /// shared base type.
        /// </summary>
        void SaveRequestLogItem<T>(T logEntry);
    }
}
