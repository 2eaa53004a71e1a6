using System;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Elnolin.Logging
{
    public class StringFormatCheckLogger : ILogger
    {
        private StringFormatCheckLoggerOnLog OnLogHandler;
        private static StringFormatCheckLoggerOnLog _onLog;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringFormatCheckLogger()
        {
            if (_onLog == null)
            {
                _onLog = OnLogHandlerInternal;
            }
            OnLogHandler = _onLog;
            CalledLogLevels = new List<LogLevel>();
        }

        public event StringFormatCheckLoggerOnLog OnLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]add
            {
                StringFormatCheckLoggerOnLog self = OnLogHandler;
                StringFormatCheckLoggerOnLog item;
                do
                {
                    item = self;
                    StringFormatCheckLoggerOnLog value2 = (StringFormatCheckLoggerOnLog)Delegate.Combine(item, value);
                    self = Interlocked.CompareExchange(ref OnLogHandler, value2, item);
                }
                while (self != item);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]remove
            {
                StringFormatCheckLoggerOnLog self = OnLogHandler;
                StringFormatCheckLoggerOnLog item;
                do
                {
                    item = self;
                    StringFormatCheckLoggerOnLog value2 = (StringFormatCheckLoggerOnLog)Delegate.Remove(item, value);
                    self = Interlocked.CompareExchange(ref OnLogHandler, value2, item);
                }
                while (self != item);
            }
        }

        public List<LogLevel> CalledLogLevels { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        #region ILogger implementation

        public Type Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetType();
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {            
                return GetType().Name;
            }
        }

        public bool IsDebugEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        public bool IsInfoEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        public bool IsTraceEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        public bool IsWarnEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        public bool IsErrorEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        public bool IsFatalEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Debug(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Debug);
            OnLogHandler(new LogEventArgs(LogLevel.Debug, message, exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Debug(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Debug);
            OnLogHandler(new LogEventArgs(LogLevel.Debug, string.Format(format, args), null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Debug(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Debug);
            OnLogHandler(new LogEventArgs(LogLevel.Debug, string.Format(format, args), exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Info(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Info);
            OnLogHandler(new LogEventArgs(LogLevel.Info, message, exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Info(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Info);
            OnLogHandler(new LogEventArgs(LogLevel.Info, string.Format(format, args), null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Info(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Info);
            OnLogHandler(new LogEventArgs(LogLevel.Info, string.Format(format, args), exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Trace(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Trace);
            OnLogHandler(new LogEventArgs(LogLevel.Trace, message, exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Trace(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Trace);
            OnLogHandler(new LogEventArgs(LogLevel.Trace, string.Format(format, args), null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Trace(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Trace);
            OnLogHandler(new LogEventArgs(LogLevel.Trace, string.Format(format, args), exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Warn);
            OnLogHandler(new LogEventArgs(LogLevel.Warn, message, exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Warn);
            OnLogHandler(new LogEventArgs(LogLevel.Warn, string.Format(format, args), null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Warn);
            OnLogHandler(new LogEventArgs(LogLevel.Warn, string.Format(format, args), exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Error);
            OnLogHandler(new LogEventArgs(LogLevel.Error, message, exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Error);
            OnLogHandler(new LogEventArgs(LogLevel.Error, string.Format(format, args), null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Error);
            OnLogHandler(new LogEventArgs(LogLevel.Error, string.Format(format, args), exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Fatal(object message, Exception exception = null)
        {
            CalledLogLevels.Add(LogLevel.Fatal);
            OnLogHandler(new LogEventArgs(LogLevel.Fatal, message, exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Fatal(string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Fatal);
            OnLogHandler(new LogEventArgs(LogLevel.Fatal, string.Format(format, args), null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Fatal(Exception exception, string format, params object[] args)
        {
            CalledLogLevels.Add(LogLevel.Fatal);
            OnLogHandler(new LogEventArgs(LogLevel.Fatal, string.Format(format, args), exception));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void OnLogHandlerInternal(LogEventArgs args)
        {
        }

        #endregion
    }
}
