/*
 * Disposable data context with three behaviour switches (change detection, lazy loading and
 * validation on save), a SaveChanges that returns an int, and transactions begun at a chosen
 * isolation level.
 */
using System;

namespace DataAccess
{
	public interface IDataContext : IDisposable
	{
		bool AutoDetectChangesEnabled { get; set; }
		bool LazyLoadingEnabled { get; set; }
		bool ValidateOnSaveEnabled { get; set; }

		int SaveChanges();
		ITransaction BeginTransaction(Elnolin.Data.DbIsolationLevel isolationLevel);
	}
}
