/*
 * A named favourite category that groups an observable collection of newsgroups.
 */
using System.Collections.ObjectModel;
using Usenet;

namespace Norviren.Typhon.PluginHost.Services
{
  using Norviren.Typhon.PluginHost;

  public interface IFavorite
  {
    string CategoryName { get; set; }
    
    ObservableCollection<Newsgroup> CategoryNewsgroups { get; set; }
  }
}
