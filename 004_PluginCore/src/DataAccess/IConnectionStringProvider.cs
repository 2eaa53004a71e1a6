/*
 * Contract exposing a read-only connection string.
 */
namespace DataAccess
{
	public interface IConnectionStringProvider
	{
		string ConnectionString
		{
			get;
		}
	}
}
