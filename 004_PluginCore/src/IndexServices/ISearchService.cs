/*
 * Search service contract: filegroup details, paged filegroup listings for one or several
 * newsgroups, NZB segments per file or in a batch dictionary keyed by long, filegroup renaming,
 * comments, public key, server version, an async group list pushed to a callback, and a service
 * test.
 */
using System;
using System.Collections.Generic;
using Norviren.Typhon.PluginHost;
using Usenet;
using Usenet.Nzb;
using System.Threading.Tasks;

namespace IndexServices
{
	public interface ISearchService
	{
		FilegroupDetails GetFilegroupDetails(long filegroupId);
		
		FilegroupPage GetNewsgroupFilegroups(Newsgroup newsgroup, SearchMode mode, long index, int count, bool sortDate);
		FilegroupPage GetNewsgroupFilegroups(List<Newsgroup> newsgroups, SearchMode mode, long index, int count, bool sortDate);

		List<INzbSegment> GetNzbSegments(long fileID);
		Dictionary<long, IEnumerable<INzbSegment>> GetNzbSegmentsBatch(long[] fileIDs);
			
		void RenameFilegroup(long threadId, string newTitle);

		string GetPublicKey();
		string GetServerVersion();

		List<IComment> GetResultComments(long filegroupId);
		Task GetGroupListAsync(Action<Newsgroup> groupReceiver);

		ServiceTestResult Test();
	}
}
