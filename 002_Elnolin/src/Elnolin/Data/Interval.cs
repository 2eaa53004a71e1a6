/*
 * Describes a range by two endpoints, each holding a value and whether that value lies inside the
 * range; the order of the endpoints is not checked.
 */
namespace Elnolin.Data
{
    public class Interval<T>
    {
        public IntervalEndpoint<T> StartEndpoint { get; set; }
        public IntervalEndpoint<T> EndEndpoint { get; set; }
    }

    public class IntervalEndpoint<T>
    {
        public IntervalEndpoint(T value, bool isInclusive)
        {
            Value = value;
            IsInclusive = isInclusive;
        }

        public T Value { get; set; }
        public bool IsInclusive { get; set; }
    }
}
