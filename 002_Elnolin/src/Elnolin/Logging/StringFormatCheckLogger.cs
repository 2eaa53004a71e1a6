/*
 * Implements ILogger in memory. It reports every level as enabled, records each call's level in
 * CalledLogLevels and raises OnLog with a LogEventArgs for that call. The format overloads run
 * string.Format before raising the event, so a malformed format string, or too few arguments,
 * throws FormatException from the logging call itself. Every instance starts with the same static
 * no-op handler, which the first constructor creates.
 */
using System;
using System.Collections.Generic;

namespace Elnolin.Logging
{
    public class StringFormatCheckLogger : ILogger
    {
        /// <summary>
        /// Created once by the first constructor and reused by every later instance as the starting
        /// event target.
        /// </summary>
        private static StringFormatCheckLoggerOnLog _onLog;

        public StringFormatCheckLogger()
        {
            if (_onLog == null)
            {
                _onLog = OnLogHandlerInternal;
            }
            // Starting the event with the no-op handler gives it a target, so the logging methods
            // invoke OnLog directly. Handlers added later with += run after it, in the order they
            // were added.
            OnLog = _onLog;
            CalledLogLevels = new List<LogLevel>();
        }

        public event StringFormatCheckLoggerOnLog OnLog;

        /// <summary>
        /// Holds one entry per logging call, in call order and with duplicates. For example, Warn,
        /// then Debug, then Warn gives [Warn, Debug, Warn]. Each instance gets its own list, and
        /// callers can still change its contents.
        /// </summary>
        public List<LogLevel> CalledLogLevels { get; private set; }

        #region ILogger implementation

        /// <summary>
        /// GetType returns the runtime type, so a subclass reports itself here and in Name.
        /// </summary>
        public Type Type
        {
            get
            {
                return GetType();
            }
        }

        public string Name
        {
            get
            {            
                return GetType().Name;
            }
        }

        /// <summary>
        /// Every level check returns true, so callers that check IsXEnabled first always go on to
        /// log.
        /// </summary>
        public bool IsDebugEnabled
        {
            get { return true; }
        }

        public bool IsInfoEnabled
        {
            get { return true; }
        }

        public bool IsTraceEnabled
        {
            get { return true; }
        }

        public bool IsWarnEnabled
        {
            get { return true; }
        }

        public bool IsErrorEnabled
        {
            get { return true; }
        }

        public bool IsFatalEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// The object overloads pass the message through without formatting, so braces in a string
        /// message are never checked.
        /// </summary>
        public void Debug(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Debug);
            OnLog(new LogEventArgs(LogLevel.Debug, message, exception));
        }

        public void Debug(string format, params object[] args)
        {
            // The level is recorded before string.Format runs. If formatting throws, the level
            // stays in the list but no event is raised. Example: Debug("{0} {1}", 1) records
            // Debug, then throws because index 1 has no argument.
            CalledLogLevels.Add(LogLevel.Debug);
            OnLog(new LogEventArgs(LogLevel.Debug, string.Format(format, args), null));
        }

        /// <summary>
        /// Works like the format overload above, but the exception also goes into the event args.
        /// </summary>
        public void Debug(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Debug);
            OnLog(new LogEventArgs(LogLevel.Debug, string.Format(format, args), exception));
        }

        public void Info(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Info);
            OnLog(new LogEventArgs(LogLevel.Info, message, exception));
        }

        public void Info(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Info);
            OnLog(new LogEventArgs(LogLevel.Info, string.Format(format, args), null));
        }

        public void Info(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Info);
            OnLog(new LogEventArgs(LogLevel.Info, string.Format(format, args), exception));
        }

        public void Trace(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Trace);
            OnLog(new LogEventArgs(LogLevel.Trace, message, exception));
        }

        public void Trace(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Trace);
            OnLog(new LogEventArgs(LogLevel.Trace, string.Format(format, args), null));
        }

        public void Trace(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Trace);
            OnLog(new LogEventArgs(LogLevel.Trace, string.Format(format, args), exception));
        }

        public void Warn(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Warn);
            OnLog(new LogEventArgs(LogLevel.Warn, message, exception));
        }

        public void Warn(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Warn);
            OnLog(new LogEventArgs(LogLevel.Warn, string.Format(format, args), null));
        }

        public void Warn(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Warn);
            OnLog(new LogEventArgs(LogLevel.Warn, string.Format(format, args), exception));
        }

        public void Error(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Error);
            OnLog(new LogEventArgs(LogLevel.Error, message, exception));
        }

        public void Error(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Error);
            OnLog(new LogEventArgs(LogLevel.Error, string.Format(format, args), null));
        }

        public void Error(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Error);
            OnLog(new LogEventArgs(LogLevel.Error, string.Format(format, args), exception));
        }

        public void Fatal(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Fatal);
            OnLog(new LogEventArgs(LogLevel.Fatal, message, exception));
        }

        public void Fatal(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Fatal);
            OnLog(new LogEventArgs(LogLevel.Fatal, string.Format(format, args), null));
        }

        public void Fatal(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Fatal);
            OnLog(new LogEventArgs(LogLevel.Fatal, string.Format(format, args), exception));
        }

        /// <summary>
        /// Does nothing; it exists only to be the event's first target.
        /// </summary>
        static void OnLogHandlerInternal(LogEventArgs args)
        {
        }

        #endregion
    }
}
