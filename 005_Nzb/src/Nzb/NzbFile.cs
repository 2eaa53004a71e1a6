/*
 * A concrete file entry whose segment count and byte total are recomputed from the segment list on
 * each read. The constructor sets the strings to empty text, the lists to empty lists and the date
 * to the current local time, so a file built without attributes still has usable values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Usenet.Nzb
{
    public class NzbFile : INzbFile
    {
        public NzbFile()
        {
            Subject = string.Empty;
            FirstMessageId = string.Empty;
            Segments = new List<INzbSegment>();
            Newsgroups = new List<Newsgroup>();
            Poster = string.Empty;
            Date = DateTime.Now;
        }

        public bool ExpectedComplete { get; set; }

        /// <summary>
        /// Gets or sets the first message ID a file has.
        /// </summary>
        public string FirstMessageId { get; set; }

        public long ThreadId { get; set; }

        public string Subject { get; set; }

        public long TotalSegments { get { return Segments.Count; } }

        /// <summary>
        /// Summed on every access; segments of 500 and 700 bytes give 1200.
        /// </summary>
        public long TotalBytes { get { return Segments.Sum(segment => segment.ByteSize); } }

        public long ExpectedSize { get; set; }

        public long ExpectedSegments { get; set; }

        public long FileId { get; set; }

        public string NfoMessageId { get; set; }

        public List<INzbSegment> Segments { get; set; }

        public List<Newsgroup> Newsgroups { get; set; }

        public string Poster { get; set; }

        public DateTime Date { get; set; }

        public bool IsValid
        {
            get
            {
                // True only when there is at least one segment, the bytes add up to more than
                // zero, at least one newsgroup is listed and every segment passes its own check.
                return TotalSegments > 0 && TotalBytes > 0
                    && Segments != null && Segments.Count > 0
                    && Newsgroups != null && Newsgroups.Count > 0
                    && Segments.All(segment => segment.IsValid);
            }
        }
    }
}
