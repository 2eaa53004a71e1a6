/*
 * Contract for a host that fetches search results for a list of newsgroups and keeps them in
 * Results, keyed by string. One overload fetches for a single key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Usenet;

namespace Norviren.Typhon.PluginHost
{
  using Norviren.Typhon.PluginHost.Services;

  public interface INewsgroupHost
  {
    Dictionary<string, List<ISearchResult>> Results { get; set; }

    Task GetResults(int count, int configCount, List<Newsgroup> newsgroups);

    Task GetResults(string key, int count, int configCount, List<Newsgroup> newsgroups);
  }
}
