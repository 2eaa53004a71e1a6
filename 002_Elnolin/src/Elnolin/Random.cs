/*
 * Wraps one System.Random so several threads can share it. Each method takes the same lock before
 * calling the wrapped generator, so calls run one at a time and its internal state is never used
 * by two threads at once.
 */
namespace Elnolin
{
    public class Random : IRandom
    {
        private readonly object _lock;
        private readonly System.Random _random;

        public Random()
        {
            this._lock = new object();
            this._random = new System.Random();
        }

        public int Next(int maxValue)
        {
            lock (_lock)
            {
                return _random.Next(maxValue);
            }
        }

        public int Next(int minValue, int maxValue)
        {
            lock (_lock)
            {
                return _random.Next(minValue, maxValue);
            }
        }

        public int Next()
        {
            lock (_lock)
            {
                return _random.Next();
            }
        }

        public double NextDouble()
        {
            lock (_lock)
            {
                return _random.NextDouble();
            }
        }
    }
}
