/*
 * Converts between bool and text with the framework's parser: "true" or "FALSE" parse
 * case-insensitively, and values are written as "True" or "False".
 */
using Elnolin.Converters;

namespace Elnolin.Converters
{
    public class BoolStringValueConverter : StringValueConverterBase<bool>
    {
        public override bool TryParse(string value, out bool convertedValue)
        {
            return bool.TryParse(value, out convertedValue);
        }

        public override string ToString(bool value)
        {
            return value.ToString();
        }
    }
}
