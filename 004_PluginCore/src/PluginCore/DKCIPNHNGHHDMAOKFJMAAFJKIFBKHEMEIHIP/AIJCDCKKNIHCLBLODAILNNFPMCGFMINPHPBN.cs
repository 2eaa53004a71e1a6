using System.Threading;
using System.Threading.Tasks;
using KFJKPHCBDJLBPANLENCFILHDOGJHHBNDCCOG;
using DCMPMIFDNNKFAHMFGLEEHAMENGHPFFFDAAKO;
using DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN;

namespace DKCIPNHNGHHDMAOKFJMAAFJKIFBKHEMEIHIP
{
	public interface INntpClientPool : IApplicationTask, IInitializable
	{
		bool IsConnectionPossible { get; }

		Task<OEHHKKPMHINDMOOPDBPMJNAADOCFJOCAIHBK> GetClient(CancellationToken cancellationToken, LPHEFJHCIIPBBFEHBDIIMKFMDONJPGIHNKNC connectionPriority = LPHEFJHCIIPBBFEHBDIIMKFMDONJPGIHNKNC.Normal, bool acquirePipeline = false, int timeout = 5000);
		
		void ReleaseClient(OEHHKKPMHINDMOOPDBPMJNAADOCFJOCAIHBK connection);
		void CloseAllClients();
	}
}
