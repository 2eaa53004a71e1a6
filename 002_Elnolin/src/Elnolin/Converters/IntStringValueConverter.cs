/*
 * Converts ints to and from culture-independent text. NumberStyles.Any lets "1,000" parse as 1000
 * and "12.0" as 12, while "12.5" or an out-of-range value fails.
 */
using Elnolin.Converters;
using System;
using System.Globalization;
using System.Linq;

namespace Elnolin.Converters
{
    public class IntStringValueConverter : StringValueConverterBase<int>
    {
        public override bool TryParse(string value, out int convertedValue)
        {
            return Int32.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out convertedValue);
        }

        public override string ToString(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
