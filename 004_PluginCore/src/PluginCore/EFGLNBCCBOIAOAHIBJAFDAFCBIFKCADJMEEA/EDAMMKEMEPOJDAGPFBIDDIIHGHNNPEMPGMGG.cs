using System.Threading.Tasks;
using System.Collections.Generic;
using Norviren.Typhon.PluginHost.Services;
using DKCIPNHNGHHDMAOKFJMAAFJKIFBKHEMEIHIP;
using JEBPKNAANMHINFILDFAEBKCNEHHAPJBLOMDK;

namespace EFGLNBCCBOIAOAHIBJAFDAFCBIFKCADJMEEA
{
	public interface INewsgroupReader
	{
		Task GetNext(INntpClientPool nntpClientPool, Newsgroup newsgroup, int articleCapacity);
		
		Task<List<string>> GetArticleBody(INntpClientPool nntpClientPool, Newsgroup newsgroup, string messageId);
		
		List<string> GetReferences(OLAKLAINIALNBEIIBDMDKFMKHDDLEGOLHGMC originalHeader);
		
		void ClearConnections(INntpClientPool nntpClientPool);
		
		Task<string> GetNfo(string messageId, Newsgroup newsgroup);
	}
}
