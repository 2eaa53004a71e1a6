/*
 * Contract for downloading NZB files: Download takes the file list, and events report progress as
 * a percentage, as bytes per seconds, and as Guid-tagged status text.
 */
using System.Collections.Generic;
using Usenet.Nzb;

namespace Norviren.Typhon.PluginHost.Services
{
  public delegate void PercentEvent(int percent);

  public delegate void NntpDownloadTimerEvent(long bytes, int sec);

  public delegate void StatusChangedEvent(System.Guid guid, string status);

  public interface INntpDownloadService
  {
    event NntpDownloadTimerEvent DownloadTimerChanged;

    event PercentEvent PercentChanged;

    event StatusChangedEvent StatusChanged;

    void Download(List<INzbFile> nzbSourceFiles);
  }
}
