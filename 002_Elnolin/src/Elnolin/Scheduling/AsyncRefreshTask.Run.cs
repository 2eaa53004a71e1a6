/*
 * Runs the refresh as a recurring task by delegating to ExecuteAsync with the caller's
 * cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elnolin.Scheduling
{
    public partial class AsyncRefreshTask<T> : IAsyncRecurringTask, IDisposable
        where T : class, IAsyncRefreshable
    {
        public async Task RunAsync(CancellationToken cancellationToken)
        {
            await ExecuteAsync(cancellationToken).ConfigureAwait(false);
        }
    }
}
