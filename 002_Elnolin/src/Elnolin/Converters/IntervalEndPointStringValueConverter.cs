/*
 * Writes an IntervalEndpoint<T> as the underlying converter's text prefixed with + for inclusive
 * or - for exclusive, and parses it back. A null endpoint becomes null text, and null text parses
 * successfully to a null endpoint.
 */
using Elnolin.Data;

namespace Elnolin.Converters
{
    public class IntervalEndPointStringValueConverter<T> : StringValueConverterBase<IntervalEndpoint<T>>
    {
        private readonly IStringValueConverter<T> underlyingStringValueConverter;

        public IntervalEndPointStringValueConverter(IStringValueConverter<T> stringValueConverter)
        {
            this.underlyingStringValueConverter = stringValueConverter;
        }

        public override string ToString(IntervalEndpoint<T> value)
        {
            if (value == null)
            {
                return null;
            }

            return (value.IsInclusive ? "+" : "-") + underlyingStringValueConverter.ToString(value.Value);
        }

        public override bool TryParse(string value, out IntervalEndpoint<T> convertedValue)
        {
            convertedValue = null;

            if (value == null)
            {
                return true;
            }

            var isInclusive = true;

            // A leading space counts as inclusive, like +. Text with no sign prefix is parsed
            // whole and is also inclusive. For int, "-5" becomes exclusive 5, so a negative value
            // needs a prefix first, as in "+-5" or "--5".
            if (value.Length >= 1)
            {
                switch (value[0])
                {
                    case ' ':
                    case '+':
                        {
                            value = value.Substring(1);
                            break;
                        }

                    case '-':
                        {
                            isInclusive = false;
                            value = value.Substring(1);
                            break;
                        }
                }
            }

            T underlyingValue;

            // After the prefix is removed, any remaining text, even an empty string, goes to the
            // underlying converter. If that converter fails, the result is false and
            // convertedValue stays null.
            if (!underlyingStringValueConverter.TryParse(value, out underlyingValue))
            {
                return false;
            }

            convertedValue = new IntervalEndpoint<T>(underlyingValue, isInclusive);
            return true;
        }
    }
}
