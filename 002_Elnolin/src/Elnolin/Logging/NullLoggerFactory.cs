using System;
using System.Runtime.CompilerServices;

namespace Elnolin.Logging {
    /// <summary>
    /// Represents a logger factory that creates loggers that don't do anything.
    /// </summary>
    public class NullLoggerFactory : ILoggerFactory {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NullLoggerFactory() {
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILogger CreateLogger(Type type) {
            return new NullLogger();
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILogger CreateLogger(string name) {
            return new NullLogger();
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLogLevel(LogLevel logLevel) {
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Shutdown() {
        }
    }
}
