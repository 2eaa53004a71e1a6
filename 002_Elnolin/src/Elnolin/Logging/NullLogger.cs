/*
 * Logger whose six level flags are all constant false, and whose logging methods, three overloads
 * per level, have empty bodies. Messages, format strings, arguments and exceptions are ignored,
 * and nothing is formatted or written. Type and Name report the logger's own runtime type, not any
 * type or name a factory was asked for. The class holds no state, so instances are
 * interchangeable.
 */
using System;

namespace Elnolin.Logging {
    /// <summary>
    /// Represents a logger that doesn't do anything.
    /// </summary>
    public class NullLogger : ILogger {
        public NullLogger() {
        }

        //-------------------------------------------------------------

        public Type Type {
            // GetType returns the runtime type, so a subclass reports itself rather than
            // NullLogger.
            get {
                return GetType();
            }
        }

        //-------------------------------------------------------------

        public string Name {
            // This is the simple class name, so a plain instance gives "NullLogger".
            get { return GetType().Name; }
        }

        //-------------------------------------------------------------

        public bool IsDebugEnabled {
            // Callers that guard costly message building behind these flags skip it entirely.
            get { return false; }
        }

        public bool IsInfoEnabled {
            get { return false; }
        }

        public bool IsTraceEnabled {
            get { return false; }
        }

        public bool IsWarnEnabled {
            get { return false; }
        }

        public bool IsErrorEnabled {
            get { return false; }
        }

        public bool IsFatalEnabled {
            get { return false; }
        }

        //-------------------------------------------------------------

        public void Debug(object message, Exception exception = null) {
        }

        /// <summary>
        /// The format is never applied, so a malformed format string or mismatched arguments raise
        /// no FormatException here.
        /// </summary>
        public void Debug(string format, params object[] args) {
        }

        public void Debug(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        public void Info(object message, Exception exception = null) {
        }
        public void Info(string format, params object[] args) {
        }

        public void Info(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        public void Trace(object message, Exception exception = null) {
        }

        public void Trace(string format, params object[] args) {
        }

        public void Trace(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        public void Warn(object message, Exception exception = null) {
        }

        public void Warn(string format, params object[] args) {
        }

        public void Warn(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        public void Error(object message, Exception exception = null) {
        }

        public void Error(string format, params object[] args) {
        }

        public void Error(Exception exception, string format, params object[] args) {
        }

        //-------------------------------------------------------------

        public void Fatal(object message, Exception exception = null) {
        }

        public void Fatal(string format, params object[] args) {
        }

        public void Fatal(Exception exception, string format, params object[] args) {
        }
    }
}
