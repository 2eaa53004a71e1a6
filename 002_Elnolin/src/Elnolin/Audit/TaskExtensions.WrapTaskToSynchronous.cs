using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elnolin.Audit
{
    public static partial class TaskExtensions
    {
        /// <summary>
        /// THIS IS A TEMPORARY SOLUTION TO RUN ASYNC TAKS IN A SYNC MANNER.
        /// FOR THIS TO WORK ALL THE INTERNALS OF THE AWAITED TASK MUST RUN ON THE
        /// SAME THREAD.
        /// 
        /// DEADLOCKS POSSIBLE EVEN THOU YOU CALL ConfigureAwait(false) on
        /// tasks used internaly as it may schedule work to synchronization context.
        /// 
        /// SEE THIS POST: http://stackoverflow.com/questions/18891802/using-configureawaitfalse-but-threads-dont-stay-alive-when-using-async-await
        ///  
        /// IN A NORMAL APPLICATION THE CORRECT FIX WOULD BE TO SIMPLY CALL 'ConfigureAwait(false)'
        /// ON THE TASK AND AWAIT IT, BUT BECAUSE WE USE THE TASK THROUGH EWS-API (WHICH TAKES A TASK OBJECT)
        /// WE CANNOT CALL ConfigureAwait(false).
        /// 
        /// SEE THIS THREAD FOR MORE INFORMATION: https://github.com/OfficeDev/ews-managed-api/issues/261
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task"></param>
        /// <returns></returns>
        public static T WrapTaskToSynchronous<T>(this Task<T> task)
        {
            Exception ex = null;
            if (task.IsCompleted)
            {
                return task.Result;
            }

            var manualResetEvent = new ManualResetEvent(false);
            T result = default(T);
            Task.Factory.StartNew(async () =>
            {
                try
                {
                    result = await task;
                }
                catch (Exception exception)
                {
                    ex = exception;
                }
                finally
                {
                    manualResetEvent.Set();
                }
            });
            manualResetEvent.WaitOne();
            manualResetEvent.Dispose();
            if (ex != null)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
            return result;
        }

        public static void WrapTaskToSynchronous(this Task task)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }
            if (task.IsCompletedSuccessfully)
            {
                return;
            }

            var manualResetEvent = new ManualResetEvent(false);
            Exception ex = null;
            Task.Factory.StartNew(async () =>
            {
                try
                {
                    await task;
                }
                catch (Exception exception)
                {
                    ex = exception;
                }
                finally
                {
                    manualResetEvent.Set();
                }
            });
            manualResetEvent.WaitOne();
            manualResetEvent.Dispose();
            if (ex != null)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
        }
    }
}
