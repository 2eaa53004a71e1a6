using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace DataAccess
{
	public static class DataContextExtensions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerStepThrough]
		public static Task<TResult> ExecuteWithIsolationLevelAsync<TDataContext, TResult>(this TDataContext dataContext, Func<Task<TResult>> func, DataIsolationLevel isolationLevel = DataIsolationLevel.ReadUncommitted) where TDataContext : IDataContext
		{
			return null;
		}
	}
}
