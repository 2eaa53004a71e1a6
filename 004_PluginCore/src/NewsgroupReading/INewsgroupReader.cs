/*
 * Newsgroup reading contract: asynchronous fetching of the next articles and of article bodies
 * through a caller-supplied NNTP client pool, reference extraction from an article header,
 * clearing of a pool's connections, and asynchronous GetNfo by message ID and newsgroup.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Usenet;
using NntpClients;
using Norviren.Typhon.NorneDor.Nntp;

namespace NewsgroupReading
{
	public interface INewsgroupReader
	{
		Task GetNext(INntpClientPool nntpClientPool, Newsgroup newsgroup, int articleCapacity);
		
		Task<List<string>> GetArticleBody(INntpClientPool nntpClientPool, Newsgroup newsgroup, string messageId);
		
		List<string> GetReferences(ArticleHeader originalHeader);
		
		void ClearConnections(INntpClientPool nntpClientPool);
		
		Task<string> GetNfo(string messageId, Newsgroup newsgroup);
	}
}
