using Usenet;
using Usenet.Nzb;

namespace Norviren.Typhon.Plugins.Zalrador.Services.Nntp
{
    /// <summary>
    ///     A single segment of an NZB file.
    /// </summary>
    public class NzbSegment : INzbSegment
    {
        private int _segmentNumber;
        private long _size;
        private string _messageId;

        /// <summary>
        ///     Gets or sets the segment number.
        /// </summary>
        /// <value>
        ///     The segment number.
        /// </value>
        public int SegmentNumber
        {
            get { return this._segmentNumber; }
            set { this._segmentNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the ByteSize.
        /// </summary>
        /// <value>
        ///     The ByteSize.
        /// </value>
        public long ByteSize
        {
            get { return this._size; }
            set { this._size = value; }
        }

        /// <summary>
        ///     Gets or sets the MessageId.
        /// </summary>
        /// <value>
        ///     The message id.
        /// </value>
        public string MessageId
        {
            get { return this._messageId; }
            set { this._messageId = value; }
        }

        /// <summary>
        ///     Returns whether this is a valid segment. Invalid if unable to
        ///     determine a message id.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid => !string.IsNullOrEmpty(this.MessageId) && this.ByteSize > 0;
    }
}
