using System;

namespace BCHNIILJJKPCEIBKDPEGEEBKOALOPPEMLPJJ
{
	public interface ITransaction : IDisposable
	{
		void Commit();
		void Rollback();
	}
}
