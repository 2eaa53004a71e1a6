/*
 * Contract that produces an NNTP connection from server credentials and a client pool.
 */
using Servers;
using Norviren.Typhon.NorneDor.Connections;

namespace NntpClients
{
	public interface IConnectionWorker
	{
		INntpConnection DoWork(IServerCredentials data, INntpClientPool pool);
	}
}
