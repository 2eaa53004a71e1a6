using System.Collections.Generic;
using System.Collections.ObjectModel;
using Usenet;

namespace Norviren.Typhon.PluginHost
{
  using System.Threading.Tasks;
  using System.Windows.Controls;

  using Norviren.Typhon.PluginHost.Services;

  /// <summary>
  /// Plugin contract for a search index. Its three metadata methods describe how newsgroups, search
  /// results and default results are shown.
  /// </summary>
  public interface ISearchIndexContract : IPlugin
  {
    /// <summary>
    /// SearchControl and ExtendedSearchControl are WPF controls; create and access them on the UI
    /// thread.
    /// </summary>
    UserControl SearchControl { get; }

    UserControl ExtendedSearchControl { get; }

    int MaxNewsgroupsPerCategory { get; }

    int ConfigResultAmount { get; }

    /// <summary>
    /// An observable collection; if it is data bound, change it only on the UI thread.
    /// </summary>
    ObservableCollection<Newsgroup> Newsgroups { get; }

    bool IsAvailable { get; set; }

    int AllSearchResultsCount { get; set; }

    Task<List<ISearchResult>> GetResults(int searchResults, List<Newsgroup> selectedNewsgroups);

    /// <summary>
    /// Results for all favourites, keyed like the single-key overload below.
    /// </summary>
    Task<Dictionary<string, List<ISearchResult>>> GetFavoritesResults(int count, List<Newsgroup> selectedNewsgroups);

    /// <summary>
    /// Retrieve results for a single favourite group from the search indexes.
    /// </summary>
    /// <param name="key">the key of the favourite the results should be retrieved from</param>
    /// <param name="count">the amount of results to retrieve</param>
    /// <param name="selectedNewsgroups">the newsgroups that the filegroups should be in</param>
    /// <returns>a list of search results and their keys</returns>
    Task<Dictionary<string, List<ISearchResult>>> GetFavoritesResults(string key, int count, List<Newsgroup> selectedNewsgroups);

    List<IComment> GetComments(long filegroupId);

    double GetRating(long fileGroupId);

    Task GetNewsgroups();

    /// <summary>
    /// Retrieves a list containing metadata about the newsgroups.
    /// </summary>
    /// <returns>a list of newsgroup metadata.</returns>
    MetaDataCollection GetNewsgroupsMetaData();


    /// <summary>
    /// Retrieves a list containing metadata about the search results
    /// </summary>
    /// <returns>a list of search result metadata.</returns>
    MetaDataCollection GetSearchResultsMetaData();

    /// <summary>
    /// Retrieves a list containing metadata for the default result
    /// types the plugin wants to display.
    /// </summary>
    /// <returns>a list of the defaults results metadata.</returns>
    MetaDataCollection GetDefaultResultsMetaData();

    void SaveSearchIndexSettings();

    void RefreshSearchIndexSettings();
  }
}
