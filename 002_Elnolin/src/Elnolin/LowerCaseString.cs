using System;

namespace Elnolin
{
    /// <summary>
    /// String value that is always held in lower case invariant.
    /// </summary>
    public sealed class LowerCaseString : IEquatable<LowerCaseString>, IComparable<LowerCaseString>
    {
        private string _value;

        /// <summary>
        /// Creates a new instance of a lower case string. The value is converted to lower case invariant.
        /// </summary>
        /// <param name="value">Value is converted to lower case invariant.</param>
        public LowerCaseString(string value)
        {
            Value = value;
            // Invariant lowering makes equality and hashing independent of the current culture;
            // null and empty are kept as is.
            if (!string.IsNullOrEmpty(Value)) Value = Value.ToLowerInvariant();
        }

        /// <summary>
        /// Gets the underlying value.
        /// </summary>
        public string Value
        {
            get { return _value; }
            private set { _value = value; }
        }

        /// <summary>
        /// Compares the actual instance with another instance.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(LowerCaseString other)
        {
            // Both sides convert implicitly to string and compare with culture-sensitive rules;
            // null sorts before any value.
            return string.Compare(this, other);
        }

        /// <inheritdoc />
        public bool Equals(LowerCaseString other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Ordinal comparison of the already lowered values.
            return string.Equals(Value, other.Value);
        }

        /// <summary>
        /// Compares to instance via == operator.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(LowerCaseString left, LowerCaseString right)
        {
            // The static Equals handles null on either side before calling the override.
            return Equals(left, right);
        }

        /// <summary>
        /// Compares to instance via != operator.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=(LowerCaseString left, LowerCaseString right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Converts the case insensitive string to a string.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator string(LowerCaseString value)
        {
            if (value != null) return value.Value;
            return null;
        }

        /// <summary>
        /// Converts the string to a LowerCaseString instance.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator LowerCaseString(string value)
        {
            // A null string yields an instance holding null, not a null reference.
            return new LowerCaseString(value);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return Value;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((LowerCaseString)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes the lowered value, consistent with Equals.
            if (Value == null) return 0;
            return Value.GetHashCode();
        }
    }
}
