/*
 * Wraps an IRefreshable as a recurring task. Each Execute calls Refresh on the object given at
 * construction and ignores the cancellation token, and Dispose does nothing.
 */
using System;
using System.Threading;

namespace Elnolin.Scheduling
{
    public class RefreshTask<T> : IRecurringTask, IDisposable
    where T : class, IRefreshable
    {

        private readonly IRefreshable _refreshable;

        public RefreshTask(T refreshable)
        {

            // Null is rejected here so Execute never dereferences a null field.
            if (refreshable == null)
            {
                throw new ArgumentNullException("refreshable");
            }

            _refreshable = refreshable;

        }

        public void Execute(CancellationToken cancellationToken)
        {
            _refreshable.Refresh();
        }

        public void Dispose()
        {
        }
    }

}
