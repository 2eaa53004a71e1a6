/*
 * Adapts ByteSize to the string converter base. Parsing goes to ByteSize.TryParse, which uses the
 * invariant culture, so both directions agree on the decimal separator.
 */
using System.Globalization;
using Elnolin.IO;

namespace Elnolin.Converters
{
    /// <summary>
    /// String value converter for <see cref="ByteSize"/>.
    /// </summary>
    public class ByteSizeStringValueConverter : StringValueConverterBase<ByteSize>
    {
        /// <inheritdoc />
        public override bool TryParse(string value, out ByteSize convertedValue)
        {
            return ByteSize.TryParse(value, out convertedValue);
        }

        /// <inheritdoc />
        public override string ToString(ByteSize value)
        {
            // This gives one decimal place with a trailing zero and a unit, so 1536 bytes becomes
            // "1.5 KB".
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
