using System;

namespace Norviren.Typhon.NorneDor
{
  /// <summary>
  /// Paging offsets representation used in for example searching. 
  /// </summary>
  /// <typeparam name="T">The type to use for offsets.</typeparam>
  public class Range<T>
  {
    /// <summary>
    /// Default initializer.
    /// </summary>
    public Range()
    {
    }

    /// <summary>
    /// Start value of the range (which can represent both start of a page or start of a rectangle when used as a value to another object) and a flag denoting if this value is inclusive or not.
    /// </summary>
    public RangeInclusiveness<T> StartEndpoint { get; set; }

    /// <summary>
    /// End value of the range (which can represent both end of a page or end of a rectangle when used as a value to another object) and a flag denoting if this value is inclusive or not. 
    /// </summary>
    public RangeInclusiveness<T> EndEndpoint { get; set; }
  }

  /// <summary>
  /// Inclusive/exclusive representation of an endpoint.
  /// </summary>
  /// <typeparam name="T">The type to use.</typeparam>
  public class RangeInclusiveness<T>
  {
    /// <summary>
    /// The initializer for a range inclusiveness, given the value and the inclusive or not flag setting.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="isInclusive">Is this endpoint inclusive (true) or exclusive (false).</param>
    public RangeInclusiveness(T value, bool isInclusive)
    {
      // No constraint is placed on T, so the value may be null or default. Nothing checks that a
      // start endpoint lies before its end.
      this.Value = value;
      // The flag applies only to this endpoint. For example, an inclusive start of 10 with an
      // exclusive end of 20 covers the integers 10 through 19.
      this.IsInclusive = isInclusive;
    }

    /// <summary>
    /// Is this range inclusive or exclusive.
    /// </summary>
    public bool IsInclusive { get; set; }

    /// <summary>
    /// Returns the value.
    /// </summary>
    public T Value { get; set; }
  }
}
