using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Elnolin.Scheduling
{
	/// <summary>
	/// Task for async refreshing of a refreshable provider.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public partial class AsyncRefreshTask<T> : IAsyncRecurringTask, IDisposable where T : class, IAsyncRefreshable
	{
		private readonly IAsyncRefreshable _refreshable;

		/// <summary>
		/// Create a task.
		/// </summary>
		/// <param name="refreshable"></param>
		/// <exception cref="ArgumentNullException"></exception>
		public AsyncRefreshTask(T refreshable)
		{
			// Rejected here so ExecuteAsync never calls through null.
			if (refreshable == null) throw new ArgumentNullException(nameof(refreshable));
			_refreshable = refreshable;
		}

		/// <inheritdoc />
		[DebuggerStepThrough]
		public async Task ExecuteAsync(CancellationToken cancellationToken)
		{
			// The token is passed on; cancellation and errors from the refresh reach the caller.
			await _refreshable.RefreshAsync(cancellationToken);
		}

		/// <inheritdoc />
		public void Dispose()
		{
		}
	}
}
