using System;
using System.Collections.Generic;
using System.Linq;
using Usenet;
using Usenet.Nzb;

namespace Norviren.Typhon.Plugins.Zalrador.Services.Nntp
{
    /// <summary>
    ///     A single NZB file for a post.
    /// </summary>
    public class NzbFile : INzbFile
    {
        private List<INzbSegment> _segments = new List<INzbSegment>();
        private List<Newsgroup> _newsgroups = new List<Newsgroup>();
        private string _poster;
        private DateTime _date;

        /// <summary>
        ///     Gets or sets the Subject.
        /// </summary>
        /// <value>
        ///     The Subject.
        /// </value>
        public string Subject { get; set; }

        /// <summary>
        ///     Gets the Total segments.
        /// </summary>
        /// <value>
        ///     The Total segments
        /// </value>
        public long TotalSegments => this.Segments.Count;

        /// <summary>
        ///     Gets the total bytes.
        /// </summary>
        /// <value>
        ///     The total bytes.
        /// </value>
        public long TotalBytes => this.Segments.Sum(segment => segment.ByteSize);

        /// <summary>
        ///     Actual Size of the file as indicated by the poster. Set to 0 if
        ///     not available.
        /// </summary>
        /// <value>
        ///     The Expected Size as indicated.
        /// </value>
        public long ExpectedSize { get; set; }

        /// <summary>
        ///     Actual segments count as indicated by the poster. Set to 0 if
        ///     not available.
        /// </summary>
        /// <value>
        ///     The Actual segments as communicated.
        /// </value>
        public long ExpectedSegments { get; set; }

        /// <summary>
        ///     Is this expected to be a complete file according to the NZB?
        ///     Not all posters enter this, so to be certain you will need to
        ///     still quality-check the post.
        /// </summary>
        /// <value>
        ///     Is this expected to be a complete file, or only contain a few bits.
        /// </value>
        public bool ExpectedComplete { get; set; }

        /// <summary>
        ///     The message id of the first segment as indicated in the NZB.
        ///     Can be used with Xref command to determine how far behind
        ///     a server is.
        /// </summary>
        /// <value>
        ///     The first message id.
        /// </value>
        public string FirstMessageId { get; set; }

        /// <summary>
        ///     Gets or sets the FileId.
        /// </summary>
        /// <value>
        ///     The file id.
        /// </value>
        public long FileId { get; set; }

        /// <summary>
        ///     Gets or sets the NfoMessageId.
        /// </summary>
        /// <value>
        ///     The NFO message id.
        /// </value>
        public string NfoMessageId { get; set; }

        /// <summary>
        ///     A Unique Id of the thread this post belongs to. Will be 0 if
        ///     not a thread related post.
        /// </summary>
        /// <value>
        ///     The thread id. 0 if not set.
        /// </value>
        public long ThreadId { get; set; }

        /// <summary>
        ///     Segments belonging to this file.
        /// </summary>
        /// <value>
        ///     The segments in this file.
        /// </value>
        public List<INzbSegment> Segments
        {
            get { return this._segments; }
            set { this._segments = value ?? new List<INzbSegment>(); }
        }

        /// <summary>
        ///     Gets or sets the Newsgroups containing this file.
        /// </summary>
        /// <value>
        ///     The newsgroups.
        /// </value>
        public List<Newsgroup> Newsgroups
        {
            get { return this._newsgroups; }
            set { this._newsgroups = value ?? new List<Newsgroup>(); }
        }

        /// <summary>
        ///     Gets or sets the Poster.
        /// </summary>
        /// <value>
        ///     The Poster.
        /// </value>
        public string Poster
        {
            get { return this._poster; }
            set { this._poster = value ?? ""; }
        }

        /// <summary>
        ///     Gets or sets the Date.
        /// </summary>
        /// <value>
        ///     The Date.
        /// </value>
        public DateTime Date
        {
            get { return this._date; }
            set { this._date = value; }
        }

        /// <summary>
        ///     Returns a value indicating whether this is a valid file or not.
        ///     Files must contain at least one valid segment and subject must be valid
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid => this.Subject.Length > 0 && this.Segments.OfType<NzbSegment>().Count(segment => segment.IsValid) > 0;
    }
}
