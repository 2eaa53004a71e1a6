/*
 * Blocks the calling thread until a task has finished, then returns its result or passes any
 * captured exception to the Throw extension. Each overload queues a thread-pool delegate that
 * awaits the task, stores the result or the caught exception in captured locals, and signals a
 * ManualResetEvent. The caller waits on that event and reads the locals only after the wait
 * returns.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elnolin.Extension;

namespace Elnolin.Audit
{
    public static partial class TaskExtensions
    {
        public static T GetSynchronousResult<T>(this Task<T> task)
        {
            T result = default(T);
            Exception exception = null;
            using (var manualResetEvent = new ManualResetEvent(false))
            {
                // The await runs on a pool thread with ConfigureAwait(false), so its continuation
                // does not need the caller's context, which stays blocked in WaitOne.
                Task.Run(
                    async () =>
                    {
                        try
                        {
                            result = await task.ConfigureAwait(false);
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                        }

                        // ReSharper disable once AccessToDisposedClosure
                        manualResetEvent.Set();
                    });

                // The event is disposed only after this wait returns, and the delegate's last step
                // is Set, so the disposal cannot come before the signal.
                manualResetEvent.WaitOne();
            }

            return exception != null ? exception.Throw<T>() : result;
        }

        public static void GetSynchronousResult(this Task task)
        {
            Exception exception = null;
            using (var manualResetEvent = new ManualResetEvent(false))
            {
                Task.Run(
                    async () =>
                    {
                        try
                        {
                            await task.ConfigureAwait(false);
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                        }

                        // ReSharper disable once AccessToDisposedClosure
                        manualResetEvent.Set();
                    });

                manualResetEvent.WaitOne();
            }

            // A task that completes normally leaves exception null, and the method simply returns.
            exception?.Throw();
        }
    }
}
