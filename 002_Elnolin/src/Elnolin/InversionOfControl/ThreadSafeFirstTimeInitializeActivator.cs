using System;

namespace Elnolin.InversionOfControl
{
    /// <summary>
    /// Activates an instance of a service threadsafe and executes an initialization
    /// when the service is created the first time.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ThreadSafeFirstTimeInitializeActivator<T> where T : class
    {
        private readonly object _lockObject;
        private readonly Func<T> _createInstanceFunction;
        private readonly Action<T> _firstTimeInitializationFunction;
        private bool _firstTime;

        /// <summary>
        /// Create a new wrapper instance.
        /// </summary>
        /// <param name="createInstanceFunction"></param>
        /// <param name="firstTimeInitializationFunction"></param>
        public ThreadSafeFirstTimeInitializeActivator(Func<T> createInstanceFunction,
            Action<T> firstTimeInitializationFunction)
        {
            _lockObject = new object();
            _firstTime = true;
            if (createInstanceFunction == null)
                throw new ArgumentNullException(nameof(createInstanceFunction));
            if (firstTimeInitializationFunction == null)
                throw new ArgumentNullException(nameof(firstTimeInitializationFunction));
            _createInstanceFunction = createInstanceFunction;
            _firstTimeInitializationFunction = firstTimeInitializationFunction;
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <returns></returns>
        public T CreateInstance()
        {
            T result;
            // Creation runs inside the lock too, so calls are serialized and no caller gets an
            // instance before the first one is initialized.
            lock (_lockObject)
            {
                // A new instance is created on every call; only the first is passed to the
                // initializer.
                result = _createInstanceFunction();
                if (_firstTime)
                {
                    _firstTimeInitializationFunction(result);
                    // Cleared only after the initializer returns; if it throws, the flag stays set
                    // and the next created instance is initialized instead.
                    _firstTime = false;
                }
            }
            return result;
        }
    }
}
