using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AsyncRefreshTask(T refreshable)
		{
			if (refreshable == null) throw new ArgumentNullException(nameof(refreshable));
			_refreshable = refreshable;
		}

		/// <inheritdoc />
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerStepThrough]
		public async Task ExecuteAsync(CancellationToken cancellationToken)
		{
			await _refreshable.RefreshAsync(cancellationToken);
		}

		/// <inheritdoc />
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
		}
	}
}
