using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norviren.Typhon.NorneDor.Plugins
{
    /// <summary>
    /// Asynchronous mutual exclusion lock.
    /// </summary>
    public sealed class AsyncLock
    {
        /// <summary>
        /// The semaphore that guards the lock
        /// </summary>
        private readonly SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// The generic object that is returned
        /// </summary>
        private readonly object releaser;

        /// <summary>
        /// Acquires the lock.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        [System.Diagnostics.DebuggerStepThrough]
        public async Task<IDisposable> LockAsync(CancellationToken cancellationToken)
        {
            await semaphore.WaitAsync(cancellationToken);
            return new Releaser(this);
        }

        /// <summary>
        /// Anonymous Disposable Releaser
        /// </summary>
        private sealed class Releaser : IDisposable
        {
            /// <summary>
            /// Lock to be released
            /// </summary>
            private readonly AsyncLock toRelease;

            /// <summary>
            /// The locking mechanism
            /// </summary>
            internal Releaser(AsyncLock toRelease) => this.toRelease = toRelease;

            /// <summary>
            /// Releases.
            /// </summary>
            public void Dispose() => toRelease.semaphore.Release();
        }
    }
}
