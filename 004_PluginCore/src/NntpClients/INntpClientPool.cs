/*
 * NNTP connection pool that is also an application task and initializable; callers await GetClient
 * with a token, a priority, an optional pipeline request and a timeout that defaults to 5000, and
 * hand connections back with ReleaseClient. It also reports whether a connection is possible and
 * can close every client.
 */
using System.Threading;
using System.Threading.Tasks;
using Norviren.Typhon.NorneDor.Connections;
using ApplicationTasks;
using Norviren.Typhon.NorneDor.Infrastructure;

namespace NntpClients
{
	public interface INntpClientPool : IApplicationTask, IInitializable
	{
		bool IsConnectionPossible { get; }

		Task<INntpConnection> GetClient(CancellationToken cancellationToken, ConnectionPriority connectionPriority = ConnectionPriority.Normal, bool acquirePipeline = false, int timeout = 5000);
		
		void ReleaseClient(INntpConnection connection);
		void CloseAllClients();
	}
}
