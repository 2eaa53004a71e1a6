using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Elnolin.Scheduling
{
    public partial class AsyncRefreshTask<T> : IAsyncRecurringTask, IDisposable
        where T : class, IAsyncRefreshable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task RunAsync(CancellationToken cancellationToken)
        {
            await ExecuteAsync(cancellationToken).ConfigureAwait(false);
        }
    }
}
