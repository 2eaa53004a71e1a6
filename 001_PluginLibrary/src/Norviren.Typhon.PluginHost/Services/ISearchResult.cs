/*
 * One search hit: its title, uploader, date, size, newsgroups and filegroup id. It also carries a
 * settable download command, an NzbFiles list and an asynchronous SetNzbFiles method.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Usenet;
using Usenet.Nzb;

namespace Norviren.Typhon.PluginHost.Services
{
  public interface ISearchResult
  {
    string Title { get; }

    string Uploader { get; set; }

    DateTime DateTime { get; }

    ICommand DownloadItem { get; set; }

    string DisplayNewsgroupName { get; }

    List<Newsgroup> Newsgroups { get; set; }

    List<INzbFile> NzbFiles { get; set; }

    long Size { get; }

    long FilegroupId { get; set; }

    Task SetNzbFiles();
  }
}
