/*
 * Disposable contract that exposes entities of class type as IQueryable, optionally with a
 * sequence of include names.
 */
using System;
using System.Linq;

namespace DataAccess
{
	public interface IReadRepository : IDisposable
	{
		IQueryable<T> AsQueryable<T>() where T : class;
		IQueryable<T> AsQueryable<T>(System.Collections.Generic.IEnumerable<string> include) where T : class;
	}
}
