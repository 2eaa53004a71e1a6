/*
 * Contract for one file entry of an NZB listing: subject, poster, date, article segments and
 * newsgroups, with computed totals and a validity check.
 */
using System;
using System.Collections.Generic;

namespace Usenet.Nzb
{
    public interface INzbFile
    {
        string Subject { get; set; }
        long TotalSegments { get; }
        long TotalBytes { get; }
        long ExpectedSize { get; set; }
        long ExpectedSegments { get; set; }
        long FileId { get; }
        string NfoMessageId { get; set; }
        List<INzbSegment> Segments { get; set; }
        List<Newsgroup> Newsgroups { get; set; }
        string Poster { get; set; }
        DateTime Date { get; set; }
        bool IsValid { get; }
    }
}
