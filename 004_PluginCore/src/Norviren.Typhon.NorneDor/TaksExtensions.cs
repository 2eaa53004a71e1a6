using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norviren.Typhon.NorneDor
{
  /// <summary>
  /// Task extensions to make it a little bit easier to handle asynchronous tasks in a mixed threaded and non-threaded environment. 
  /// </summary>
  public static class TaksExtensions
  {
    /// <summary>
    /// Waits for an (async) task to finish and retrieves the data. Note that any backed up context is ignored and may (often must) not be used with this method.
    /// </summary>
    /// <typeparam name="T">The return type of the task.</typeparam>
    /// <param name="task">The task to be run.</param>
    /// <exception cref="Exception">In the case the task throws an exception, it will be re-thrown in the WrapTaskToSynchronous method.</exception>
    /// <returns>The return value of the (async) task.</returns>
    public static T WrapTaskToSynchronous<T>(this Task<T> task)
    {
      ManualResetEvent manualResetEvent = new ManualResetEvent(false);
      Exception exception = null;
      T result = default(T);
      task.ContinueWith(
        async finishedTask =>
        {
          if (finishedTask.IsFaulted)
          {
            exception = finishedTask.Exception;
          }
          else if (finishedTask.IsCanceled)
          {
            exception = new TaskCanceledException(finishedTask);
          }
          else
          {
            result = finishedTask.Result;
          }

          manualResetEvent.Set();
        }
      );

      manualResetEvent.WaitOne();
      manualResetEvent.Dispose();
      if (exception != null)
      {
        throw exception;
      }

      return result;
    }

    /// <summary>
    /// Waits for an (async) task to finish and retrieves the data. Note that any backed up context is ignored and may (often must) not be used with this method.
    /// </summary>
    /// <param name="task">The task to be run.</param>
    /// <exception cref="Exception">In the case the task throws an exception, it will be re-thrown in the WrapTaskToSynchronous method.</exception>
    public static void WrapTaskToSynchronous(this Task task)
    {
      ManualResetEvent manualResetEvent = new ManualResetEvent(false);
      Exception exception = null;
      task.ContinueWith(
        async finishedTask =>
        {
          if (finishedTask.IsFaulted)
          {
            exception = finishedTask.Exception;
          }
          else if (finishedTask.IsCanceled)
          {
            exception = new TaskCanceledException(finishedTask);
          }

          manualResetEvent.Set();
        }
      );

      manualResetEvent.WaitOne();
      manualResetEvent.Dispose();
      if (exception != null)
      {
        throw exception;
      }
    }
  }
}
