/*
 * Repository contract that adds Add, Delete and SaveChanges to the read repository.
 */
using System;

namespace DataAccess
{
	public interface IRepository : IReadRepository, IDisposable
	{
		void Delete<T>(T entity) where T : class;
		void Add<T>(T entity) where T : class;
		void SaveChanges();
	}
}
