using DPCHHEIPMHGOEJMEGJEGPDCIMNBEMJKGPNMM;
using Norviren.Typhon.NorneDor.Connections;

namespace DKCIPNHNGHHDMAOKFJMAAFJKIFBKHEMEIHIP
{
	public interface IConnectionWorker
	{
		INntpConnection DoWork(IServerCredentials data, INntpClientPool pool);
	}
}
