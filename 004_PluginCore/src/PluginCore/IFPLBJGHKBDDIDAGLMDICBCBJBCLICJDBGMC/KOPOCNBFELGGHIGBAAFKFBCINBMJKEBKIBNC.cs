using System;
using System.Collections.Generic;
using Norviren.Typhon.PluginHost;
using Norviren.Typhon.PluginHost.Services;
using System.Threading.Tasks;

namespace IFPLBJGHKBDDIDAGLMDICBCBJBCLICJDBGMC
{
	public interface ISearchService
	{
		BBCHKHCIELHFFFGMODADPGPIELDKGBMKHIAL.OAEAKPAKNANICEADACPNFKFGANFCCPFFIHNE GetFilegroupDetails(long filegroupId);
		
		BBCHKHCIELHFFFGMODADPGPIELDKGBMKHIAL.CJPLHMJIGHHKKJCHKGNALEDMOKLOBAGNBILP GetNewsgroupFilegroups(Newsgroup newsgroup, KMBJIBKBGLHKKCBHDFCNDICLPKAMHICGBKJL mode, long index, int count, bool sortDate);
		BBCHKHCIELHFFFGMODADPGPIELDKGBMKHIAL.CJPLHMJIGHHKKJCHKGNALEDMOKLOBAGNBILP GetNewsgroupFilegroups(List<Newsgroup> newsgroups, KMBJIBKBGLHKKCBHDFCNDICLPKAMHICGBKJL mode, long index, int count, bool sortDate);

		List<INzbSegment> GetNzbSegments(long fileID);
		Dictionary<long, IEnumerable<INzbSegment>> GetNzbSegmentsBatch(long[] fileIDs);
			
		void RenameFilegroup(long threadId, string newTitle);

		string GetPublicKey();
		string GetServerVersion();

		List<IComment> GetResultComments(long filegroupId);
		Task GetGroupListAsync(Action<Newsgroup> groupReceiver);

		NFGHACMOLHOKNPHFMMNMHPDAJNNNHPLPNOMB Test();
	}
}
