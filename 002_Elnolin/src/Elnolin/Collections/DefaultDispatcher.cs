/*
 * Runs callbacks with no thread affinity. Invoke calls the callback synchronously on the caller's
 * thread, BeginInvoke queues it on the thread pool, and CheckAccess reports true from any thread.
 */
using System;
using System.Threading.Tasks;

namespace Elnolin.Collections
{
    public class DefaultDispatcher : IDispatcher
    {
        public void BeginInvoke(Action callback)
        {
            Task.Run(callback).ContinueWith(OnBeginInvokeCompleted);
        }

        public bool CheckAccess()
        {
            // Callers never need to marshal, because Invoke runs callbacks directly on whatever
            // thread calls it.
            return true;
        }

        public void Invoke(Action callback)
        {
            callback.Invoke();
        }

        public TResult Invoke<TResult>(Func<TResult> callback)
        {
            return callback.Invoke();
        }

        private static void OnBeginInvokeCompleted(IAsyncResult ar)
        {
        }
    }
}
