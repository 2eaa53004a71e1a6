/*
 * Contract exposing a read-only remote address string.
 */
namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface IRemoteAddressProvider
	{
		string RemoteAddress
		{
			get;
		}
	}
}
