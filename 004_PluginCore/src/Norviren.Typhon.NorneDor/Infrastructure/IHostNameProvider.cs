/*
 * Contract exposing a read-only host name.
 */
namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface IHostNameProvider
	{
		string HostName
		{
			get;
		}
	}
}
