using System.Threading;
using System.Threading.Tasks;
using Norviren.Typhon.NorneDor.Connections;
using DCMPMIFDNNKFAHMFGLEEHAMENGHPFFFDAAKO;
using Norviren.Typhon.NorneDor.Infrastructure;

namespace DKCIPNHNGHHDMAOKFJMAAFJKIFBKHEMEIHIP
{
	public interface INntpClientPool : IApplicationTask, IInitializable
	{
		bool IsConnectionPossible { get; }

		Task<INntpConnection> GetClient(CancellationToken cancellationToken, ConnectionPriority connectionPriority = ConnectionPriority.Normal, bool acquirePipeline = false, int timeout = 5000);
		
		void ReleaseClient(INntpConnection connection);
		void CloseAllClients();
	}
}
