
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
            get {
                return defaultIoC;
            }
        }

        //-------------------------------------------------------------

        /// <summary>
        /// Gets the current container.
        /// </summary>
        public static IIoC Current {
            get {
                return current;
            }
            set {
                current = value;
            }
        }

        //-------------------------------------------------------------

        static IoC() {
            defaultIoC = new VeryVerySimpleIoC();
            Current = defaultIoC;
        }
    }
}
