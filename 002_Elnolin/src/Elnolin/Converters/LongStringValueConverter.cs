/*
 * Same conversion as for int but over the 64-bit range: "3,000,000,000" parses as 3000000000. A
 * nonzero fraction or a value beyond the long range fails.
 */
using Elnolin.Converters;
using System;
using System.Globalization;
using System.Linq;

namespace Elnolin.Converters
{
    public class LongStringValueConverter : StringValueConverterBase<long>
    {
        public override bool TryParse(string value, out long convertedValue)
        {
            return Int64.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out convertedValue);
        }

        public override string ToString(long value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
