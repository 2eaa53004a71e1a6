/*
 * Contract for one article segment: number, size, message ID, validity.
 */
namespace Usenet.Nzb
{
    public interface INzbSegment
    {
        int SegmentNumber { get; set; }
        long ByteSize { get; set; }
        string MessageId { get; set; }
        bool IsValid { get; }
    }
}
