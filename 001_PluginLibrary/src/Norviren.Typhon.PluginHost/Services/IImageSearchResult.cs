/*
 * A search result for an image file. It adds the file size, raw content bytes, thumbnail
 * dimensions, part count and identifiers.
 */
namespace Norviren.Typhon.PluginHost.Services
{
  public interface IImageSearchResult : ISearchResult
  {
    long FileSize { get; set; }

    byte[] Content { get; }

    int ThumbHeight { get; set; }

    int ThumbWidth { get; set; }

    int TotalParts { get; set; }

    long FileID { get; set; }

    string MessageID { get; set; }

    bool HasThumbnail { get; set; }
  }
}
