using System;

namespace BCHNIILJJKPCEIBKDPEGEEBKOALOPPEMLPJJ
{
	public interface IDataContext : IDisposable
	{
		bool AutoDetectChangesEnabled { get; set; }
		bool LazyLoadingEnabled { get; set; }
		bool ValidateOnSaveEnabled { get; set; }

		int SaveChanges();
		ITransaction BeginTransaction(FOPJDKBDDGOILGFBBJFDNOHOCBPKOALPNBOD isolationLevel);
	}
}
