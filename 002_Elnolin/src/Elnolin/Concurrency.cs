/*
 * Provides an async mutual exclusion lock: LockAsync awaits a one-slot semaphore and returns a
 * disposable whose Dispose frees the slot for the next waiter.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elnolin
{
    public sealed class AsyncLock
    {
        private readonly Releaser m_releaser;
        private readonly SemaphoreSlim m_semaphore;

        public AsyncLock()
        {
            m_semaphore = new SemaphoreSlim(1, 1);
            // A single Releaser is shared by every acquirer, so no new one is made per call.
            m_releaser = new Releaser(this);
        }

        public async Task<IDisposable> LockAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            // If the token is cancelled while waiting, WaitAsync throws and no slot is taken.
            await m_semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);

            return m_releaser;
        }

        private sealed class Releaser : IDisposable
        {
            private readonly AsyncLock m_toRelease;

            internal Releaser(AsyncLock toRelease)
            {
                m_toRelease = toRelease;
            }

            public void Dispose()
            {
                m_toRelease.m_semaphore.Release();
            }
        }
    }
}
