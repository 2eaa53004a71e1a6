using System;
using System.Runtime.CompilerServices;

namespace Elnolin.Logging {
    /// <summary>
    /// Represents a logger that doesn't do anything.
    /// </summary>
    public class NullLogger : ILogger {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NullLogger() {
        }

        //-------------------------------------------------------------

        public Type Type {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return GetType();
            }
        }

        //-------------------------------------------------------------

        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetType().Name; }
        }

        //-------------------------------------------------------------

        public bool IsDebugEnabled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        public bool IsInfoEnabled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        public bool IsTraceEnabled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        public bool IsWarnEnabled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        public bool IsErrorEnabled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        public bool IsFatalEnabled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Debug(object message, Exception exception = null) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Debug(string format, params object[] args) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Debug(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Info(object message, Exception exception = null) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Info(string format, params object[] args) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Info(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Trace(object message, Exception exception = null) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Trace(string format, params object[] args) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Trace(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(object message, Exception exception = null) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(string format, params object[] args) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(object message, Exception exception = null) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(string format, params object[] args) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Fatal(object message, Exception exception = null) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Fatal(string format, params object[] args) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Fatal(Exception exception, string format, params object[] args) {
        }
    }
}
