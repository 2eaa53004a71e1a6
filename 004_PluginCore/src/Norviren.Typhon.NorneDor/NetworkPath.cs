using System;
using System.Runtime.Serialization.Json;

namespace Norviren.Typhon.NorneDor
{
  /// <summary>
  /// A representation of the internal network path. Person model root, for example, would be "Norviren.Typhon.NorneDor.Person".
  /// </summary>
  public sealed class NetworkPath : IEquatable<NetworkPath>, IComparable<NetworkPath> 
  {
    /// <summary>
    /// Constructs a new network path representation given the value to wrap, for example "Norviren.Typhon.NorneDor.Person".
    /// </summary>
    public NetworkPath(string value)
    {
      // No check is made here, so Value may be null. GetHashCode maps a null Value to 0 and
      // equality compares it like any other string.
      this.Value = value;
    }

    /// <summary>
    /// The actual stored value.
    /// </summary>
    public string Value { get; private set; }

    /// <inheritdoc />
    public int CompareTo(NetworkPath other)
    {
      if (ReferenceEquals(this, other)) return 0;
      // A null path sorts before every instance, so sorting a list that contains nulls doesn't
      // throw.
      if (ReferenceEquals(null, other)) return 1;
      // Ordinal comparison keeps ordering culture-independent and consistent with the ordinal
      // equality in Equals.
      return string.Compare(this.Value, other.Value, StringComparison.Ordinal);
    }

    /// <inheritdoc />
    public bool Equals(NetworkPath other)
    {
      if (ReferenceEquals(null, other)) return false;
      if (ReferenceEquals(this, other)) return true;
      return string.Equals(this.Value, other.Value);
    }

    /// <summary>
    /// String representation of this value.
    /// </summary>
    public override string ToString()
    {
      return this.Value;
    }

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      return obj is NetworkPath && this.Equals((NetworkPath) obj);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
      return this.Value != null ? this.Value.GetHashCode() : 0;
    }

    /// <inheritdoc />
    public static bool operator ==(NetworkPath left, NetworkPath right)
    {
      // The static object.Equals handles null on either side before calling the override. Using ==
      // here would recurse into this operator.
      return Equals(left, right);
    }

    /// <inheritdoc />
    public static bool operator !=(NetworkPath left, NetworkPath right)
    {
      return !Equals(left, right);
    }

    /// <inheritdoc />
    public static implicit operator string(NetworkPath value)
    {
      return value?.Value;
    }

    /// <inheritdoc />
    public static implicit operator NetworkPath(string value)
    {
      // A null string becomes a null path rather than a path wrapping null, so converting back
      // yields null again.
      return value != null ? new NetworkPath(value) : null;
    }
  }
}
