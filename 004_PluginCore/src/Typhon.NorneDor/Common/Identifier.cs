/*
 * Wraps a string as an identifier with value equality, ordinal ordering and implicit conversions
 * to and from string, where a null string and a null Identifier map onto each other.
 */
using System;

namespace Typhon.NorneDor.Common
{
  public sealed class Identifier : IEquatable<Identifier>, IComparable<Identifier>
  {
    public Identifier(string value)
    {
      Value = value;
    }

    public int CompareTo(Identifier other)
    {
      // A null other sorts before this instance, so nulls come first in ascending order.
      if (ReferenceEquals(other, null)) return 1;
      return string.CompareOrdinal(Value, other.Value);
    }

    public bool Equals(Identifier other)
    {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(this, other)) return true;
      return string.Equals(Value, other.Value);
    }

    public static bool operator ==(Identifier left, Identifier right)
    {
      // Two null references are equal; a null left never equals a non-null right.
      if (ReferenceEquals(left, null)) return ReferenceEquals(right, null);
      return left.Equals(right);
    }

    public static bool operator !=(Identifier left, Identifier right)
    {
      return !(left == right);
    }

    public static implicit operator string(Identifier value)
    {
      return ReferenceEquals(value, null) ? null : value.Value;
    }

    public static implicit operator Identifier(string value)
    {
      return value == null ? null : new Identifier(value);
    }

    public override string ToString()
    {
      return Value;
    }

    public override bool Equals(object obj)
    {
      return Equals(obj as Identifier);
    }

    public override int GetHashCode()
    {
      // The constructor accepts null, so a null Value hashes to 0.
      return Value != null ? Value.GetHashCode() : 0;
    }

    public string Value { get; private set; }
  }
}
