/*
 * Runs an async function while a transaction opened with the given isolation level is alive,
 * returns its result, and disposes the transaction once the awaited function finishes or throws.
 */
using System;
using System.Threading.Tasks;

namespace Elnolin.Data
{
    public static class IDataContextExtension
    {
        public static async Task<TResult> CallInTransaction<TDataContext, TResult>(this TDataContext dataContext, System.Func<Task<TResult>> func, DbIsolationLevel isolationLevel = DbIsolationLevel.Unspecified) where TDataContext : IDataContext
        {
#pragma warning disable 168, 219
            using (var transaction = dataContext.BeginTransaction(isolationLevel))
            {
                return await func();
            }
#pragma warning restore 168, 219
        }
	}
}
