/*
 * Converts doubles to and from culture-independent text, so "." is always the decimal separator.
 * With NumberStyles.Any, parsing also accepts "1,234.5" (giving 1234.5) or "1e3".
 */
using Elnolin.Converters;
using System.Globalization;
using System.Linq;

namespace Elnolin.Converters
{
    public class DoubleStringValueConverter : StringValueConverterBase<double>
    {
        public override bool TryParse(string value, out double convertedValue)
        {
            return double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out convertedValue);
        }

        public override string ToString(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
