/*
 * Identity converter for string settings: text passes through unchanged, null included, and
 * parsing always succeeds.
 */
using Elnolin.Converters;

namespace Elnolin.Converters
{
    public class StringStringValueConverter : StringValueConverterBase<string>
    {
        public override bool TryParse(string value, out string convertedValue)
        {
            convertedValue = value;
            return true;
        }

        public override string ToString(string value)
        {
            return value;
        }
    }
}
