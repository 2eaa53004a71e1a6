using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Elnolin.IO
{
    /// <summary>
    /// Represent a byte size.
    /// </summary>
    public struct ByteSize
    {
        /// <summary>
        /// Factor of a kilobyte in bytes.
        /// </summary>
        public const long KiloByteFactor = 1024;
        /// <summary>
        /// Factor of a megabyte in bytes.
        /// </summary>
        public const long MegaByteFactor = KiloByteFactor * 1024;
        /// <summary>
        /// Factor of a gigabyte in bytes.
        /// </summary>
        public const long GigaByteFactor = MegaByteFactor * 1024;
        /// <summary>
        /// Factor of a terabyte in bytes.
        /// </summary>
        public const long TeraByteFactor = GigaByteFactor * 1024;

        private readonly long _size;

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="size"></param>
        public ByteSize(long size)
        {
            _size = size;
        }

        /// <summary>
        /// Gets the size in byte.
        /// </summary>
        public long Size
        {
            get
            {
                return _size;
            }
        }

        /// <summary>
        /// Implicit conversation operator to <see cref="long"/>.
        /// </summary>
        /// <param name="byteSize"></param>
        public static implicit operator long(ByteSize byteSize)
        {
            return byteSize.Size;
        }

        /// <summary>
        /// Implicit conversation operator from <see cref="long"/>.
        /// </summary>
        /// <param name="byteSize"></param>
        public static implicit operator ByteSize(long byteSize)
        {
            return new ByteSize(byteSize);
        }

        /// <summary>
        /// Implicit conversation operator from <see cref="string"/>.
        /// </summary>
        /// <param name="byteSize"></param>
        public static implicit operator ByteSize(string byteSize)
        {
            // Null, empty or unparsable text throws FormatException.
            ByteSize result;
            if (!TryParse(byteSize, out result))
                throw new FormatException("Could not cast implicitly the string to a ByteSize instance.");
            return result;
        }

        /// <summary>
        /// Tries to parse a string to an byte size instance.
        /// From a string value with a number and a factor (e.g. 140 KB).
        /// </summary>
        /// <param name="value"></param>
        /// <param name="convertedValue"></param>
        /// <returns></returns>
        public static bool TryParse(string value, out ByteSize convertedValue)
        {
            return TryParse(value, out convertedValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Tries to parse a string to an byte size instance.
        /// From a string value with a number and a factor (e.g. 140 KB).
        /// </summary>
        /// <param name="value"></param>
        /// <param name="convertedValue"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public static bool TryParse(string value, out ByteSize convertedValue, CultureInfo cultureInfo)
        {
            // On failure the out value is zero bytes.
            convertedValue = (ByteSize)0L;
            if (string.IsNullOrEmpty(value)) return false;
            // The number has no sign or group separators and uses the culture's decimal separator;
            // the unit is optional and case-insensitive, so "140kb" and "1,5 MB" (with a comma
            // culture) both match.
            var match = Regex.Match(value, @"^(\d*" + Regex.Escape(cultureInfo.NumberFormat.NumberDecimalSeparator) + @"?\d*)\s*(B|KB|MB|GB|TB)?$", RegexOptions.IgnoreCase);
            if (!match.Success || match.Groups.Count <= 1) return false;
            double size;
            long factor = 1;
            // A unit without digits, such as "KB", fails here because the number group is empty.
            if (!double.TryParse(match.Groups[1].Value, NumberStyles.Float, cultureInfo, out size)) return false;
            if (match.Groups.Count < 3)
            {
                convertedValue = (long)size;
                return true;
            }
            // With no unit or "B" this value is empty or "B", so factor stays 1.
            var factorValue = match.Groups[2].Value;
            if ("KB".Equals(factorValue, StringComparison.OrdinalIgnoreCase))
            {
                factor = KiloByteFactor;
            }
            else if ("MB".Equals(factorValue, StringComparison.OrdinalIgnoreCase))
            {
                factor = MegaByteFactor;
            }
            else if ("GB".Equals(factorValue, StringComparison.OrdinalIgnoreCase))
            {
                factor = GigaByteFactor;
            }
            else if ("TB".Equals(factorValue, StringComparison.OrdinalIgnoreCase))
            {
                factor = TeraByteFactor;
            }
            // The fraction is truncated after scaling: "1.5 KB" gives 1536, "0.3 B" gives 0.
            convertedValue = (long)(size * factor);
            return true;
        }

        /// <summary>
        /// Gets this instance represented as a size with factors.
        /// </summary>
        /// <returns></returns>
        public string ToString(CultureInfo cultureInfo)
        {
            return ToString(cultureInfo, 1, true);
        }

        /// <summary>
        /// Gets this instance represented as a size with factors.
        /// </summary>
        /// <returns></returns>
        public string ToString(CultureInfo cultureInfo, int precision, bool showTrailingZeroDecimalPlaces)
        {
            string units;
            double factorValue = Size;
            // Picks the largest unit not above the size: 1536 prints "1.5 KB", 1023 prints "1023.0
            // B"; negative sizes always print in bytes.
            if (factorValue < KiloByteFactor)
            {
                units = "B";
            }
            else if (factorValue < MegaByteFactor)
            {
                factorValue /= KiloByteFactor;
                units = "KB";
            }
            else if (factorValue < GigaByteFactor)
            {
                factorValue /= MegaByteFactor;
                units = "MB";
            }
            else if (factorValue < TeraByteFactor)
            {
                factorValue /= GigaByteFactor;
                units = "GB";
            }
            else
            {
                factorValue /= TeraByteFactor;
                units = "TB";
            }
            // Precision 2 gives "0.00", or "0.##" without trailing zeros; precision 0 or less
            // rounds to whole units.
            string format = precision <= 0 ? "0" : "0.".PadRight(2 + precision, showTrailingZeroDecimalPlaces ? '0' : '#');
            return string.Format("{0} {1}", factorValue.ToString(format, cultureInfo), units);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Invariant culture keeps the dot separator that the invariant TryParse expects.
            return ToString(CultureInfo.InvariantCulture, 1, true);
        }
    }
}
