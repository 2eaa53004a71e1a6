using System.Runtime.CompilerServices;

namespace Elnolin.InversionOfControl {
    /// <summary>
    /// Static polyfill that allows us to access the current container.
    /// </summary>
    public static class IoC {
        private static IIoC defaultIoC;
        private static IIoC current;

        //-------------------------------------------------------------

        /// <summary>
        /// Default implementation of an IoC container.
        /// </summary>
        public static IIoC Default {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return defaultIoC;
            }
        }

        //-------------------------------------------------------------

        /// <summary>
        /// Gets the current container.
        /// </summary>
        public static IIoC Current {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return current;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                current = value;
            }
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        static IoC() {
            defaultIoC = new VeryVerySimpleIoC();
            Current = defaultIoC;
        }
    }
}
