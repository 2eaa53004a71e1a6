/*
 * Contract that creates a connection to a host and port, with an SSL switch and SSL options that
 * default to None.
 */
using System.Net.Sockets;
using System.Net.Security;
using Security;

namespace Networking
{
	public interface INetworkConnectionFactory
	{
		// Methods
		INetworkConnection Create(string host, int port, bool useSsl, SslOptions sslFlags = SslOptions.None);
	}
}
