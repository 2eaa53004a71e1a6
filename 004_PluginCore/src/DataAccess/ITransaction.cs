/*
 * Disposable transaction contract with Commit and Rollback.
 */
using System;

namespace DataAccess
{
	public interface ITransaction : IDisposable
	{
		void Commit();
		void Rollback();
	}
}
