/*
 * Logger factory that hands out a fresh NullLogger for any type or name, and accepts level changes
 * and shutdown without doing anything.
 */
using System;

namespace Elnolin.Logging {
    /// <summary>
    /// Represents a logger factory that creates loggers that don't do anything.
    /// </summary>
    public class NullLoggerFactory : ILoggerFactory {
        public NullLoggerFactory() {
        }

        //-------------------------------------------------------------

        public ILogger CreateLogger(Type type) {
            // The type argument is dropped, so the returned logger's Name is "NullLogger" rather
            // than anything derived from the type.
            return new NullLogger();
        }

        //-------------------------------------------------------------

        public ILogger CreateLogger(string name) {
            return new NullLogger();
        }

        //-------------------------------------------------------------

        public void SetLogLevel(LogLevel logLevel) {
        }

        //-------------------------------------------------------------

        public void Shutdown() {
        }
    }
}
