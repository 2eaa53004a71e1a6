/*
 * Converts DateTime values to and from round-trip ("o") text, always in UTC.
 */
using System;
using System.Globalization;

namespace Elnolin.Converters
{
    public class DateTimeStringValueConverter : StringValueConverterBase<DateTime>
    {
        public override string ToString(DateTime value)
        {
            // Local and Unspecified values are converted to UTC first, so the output carries a
            // trailing Z.
            return value.ToUniversalTime().ToString("o");
        }

        public override bool TryParse(string value, out DateTime convertedValue)
        {
            // Text without an offset is read as UTC, and the result is adjusted to UTC kind.
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out convertedValue);
        }
    }
}
