/*
 * Wraps a string that is upper-cased with invariant culture on construction, so instances built
 * from differently cased text compare equal. Null and empty strings are kept as given. Implicit
 * conversions let instances be used where strings are expected, and the reverse.
 */
using System;

namespace Elnolin
{
    public sealed class UpperCaseString : IEquatable<UpperCaseString>, IComparable<UpperCaseString>
    {
        public UpperCaseString(string value)
        {
            Value = value;

            if (!String.IsNullOrEmpty(Value))
            {
                // Ensure the string is uppercase
                Value = Value.ToUpperInvariant();
            }
        }

        public string Value { get; private set; }

        public int CompareTo(UpperCaseString other)
        {
            // Both operands convert implicitly to strings, so this is String.Compare on the stored
            // values, which is culture-sensitive and orders a null before any string.
            return String.Compare(this, other);
        }

        public bool Equals(UpperCaseString other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // The values are already upper-cased, so an ordinal match here is a case-insensitive
            // match of the original inputs.
            return String.Equals(Value, other.Value);
        }

        public override string ToString()
        {
            return Value;
        }

        #region Object implementations

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((UpperCaseString) obj);
        }

        public override int GetHashCode()
        {
            return Value?.GetHashCode() ?? 0;
        }

        public static bool operator ==(UpperCaseString left, UpperCaseString right)
        {
            // The static object.Equals handles null on either side before calling the override, so
            // two null references are equal.
            return Equals(left, right);
        }

        public static bool operator !=(UpperCaseString left, UpperCaseString right)
        {
            return !Equals(left, right);
        }

        #endregion Object implementations

        #region Implicit conversions

        public static implicit operator string(UpperCaseString value)
        {
            return value?.Value;
        }

        public static implicit operator UpperCaseString(string value)
        {
            // Always creates an instance, so converting a null string gives a non-null object
            // whose Value is null.
            return new UpperCaseString(value);
        }

        #endregion Implicit conversions
    }
}
