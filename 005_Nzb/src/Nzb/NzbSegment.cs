/*
 * A segment holding a number, a size and a message ID; it counts as valid only when the number and
 * size are positive and the ID is not empty.
 */
namespace Usenet.Nzb
{
    public class NzbSegment : INzbSegment
    {
        public int SegmentNumber { get; set; }
        public long ByteSize { get; set; }
        public string MessageId { get; set; }

        public bool IsValid
        {
            get { return SegmentNumber > 0 && ByteSize > 0 && !string.IsNullOrEmpty(MessageId); }
        }
    }
}
