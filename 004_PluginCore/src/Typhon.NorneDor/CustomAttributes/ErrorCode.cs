/*
 * Pairs a numeric error identifier with an optional tag object; both are set once by the
 * constructor and read-only from outside.
 */
namespace Typhon.NorneDor.CustomAttributes
{
    public class ErrorCode
    {
        public ErrorCode(int id, object tag = null)
        {
            Id = id;
            Tag = tag;
        }

        public int Id { get; private set; }

        public object Tag { get; private set; }
    }
}
