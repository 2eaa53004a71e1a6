/*
 * Server endpoint contract: host, port, an SSL switch and SSL option flags.
 */
using Security;

namespace Servers
{
	public interface IServerEndpoint
	{
		string Host
		{
			get;
		}
		
		int Port
		{
			get;
		}
		
		bool UseSsl
		{
			get;
		}
		
		SslOptions SslFlags
		{
			get;
		}
	}
}
