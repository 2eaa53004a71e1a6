/*
 * Runs an async delegate inside a transaction opened at the given isolation level (ReadUncommitted
 * by default), and disposes the transaction only after the awaited result or exception.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace DataAccess
{
	public static class DataContextExtensions
	{
		[DebuggerStepThrough]
		public static async Task<TResult> ExecuteWithIsolationLevelAsync<TDataContext, TResult>(this TDataContext dataContext, Func<Task<TResult>> func, Elnolin.Data.DbIsolationLevel isolationLevel = Elnolin.Data.DbIsolationLevel.ReadUncommitted) where TDataContext : IDataContext
		{
			using (dataContext.BeginTransaction(isolationLevel))
			{
				return await func();
			}
		}
	}
}
