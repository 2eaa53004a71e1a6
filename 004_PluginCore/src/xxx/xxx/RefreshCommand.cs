using System;
using System.Threading;
using System.Threading.Tasks;

namespace Typhon.NorneDor.Commands
{
  public class RefreshCommand<TRefreshable> : IAsyncCommand, IDisposable
    where TRefreshable : class, Typhon.NorneDor.Common.IRefreshable
  {
    private readonly Typhon.NorneDor.Common.IRefreshable target;

    public RefreshCommand(TRefreshable refreshable)
    {
      target = refreshable as Typhon.NorneDor.Common.IRefreshable;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken)
    {
      if (target != null) await target.RefreshAsync();
    }

    public void Dispose()
    {
      if (target == null) return;
      target.Dispose();
    }
  }
}
