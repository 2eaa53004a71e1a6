using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elnolin
{
    public sealed partial class AsyncLock
    {
        public async Task<IDisposable> LockAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            await asyncSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
            return releaser;
        }
    }
}
