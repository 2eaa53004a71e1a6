/*
 * Wraps an IAsyncRefreshable as a recurring task: each run forwards the cancellation token to
 * RefreshAsync, and disposing the command also disposes the wrapped object when it implements
 * IDisposable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elnolin;
using Elnolin.Scheduling;

namespace Typhon.NorneDor.Commands
{
  public class RefreshCommand<TRefreshable> : IAsyncRecurringTask, IDisposable
    where TRefreshable : class, IAsyncRefreshable
  {
    private readonly IAsyncRefreshable target;

    public RefreshCommand(TRefreshable refreshable)
    {
      target = refreshable;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken)
    {
      if (target != null) await target.RefreshAsync(cancellationToken);
    }

    public void Dispose()
    {
      if (target == null) return;
      (target as IDisposable)?.Dispose();
    }
  }
}
