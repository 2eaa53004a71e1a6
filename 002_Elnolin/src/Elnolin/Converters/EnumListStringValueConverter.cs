/*
 * Turns a list of enum values into a comma-separated string and back, handing each element to the
 * injected single-value converter in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elnolin.Converters
{
    public class EnumListStringValueConverter<TEnum> : StringValueConverterBase<List<TEnum>> where TEnum : struct
    {
        public EnumListStringValueConverter(IStringValueConverter<TEnum> enumStringValueConverter)
        {
            this.enumStringValueConverter = enumStringValueConverter;
        }

        public override string ToString(List<TEnum> value)
        {
            return string.Join(",", value.Select(x => enumStringValueConverter.ToString(x)));
        }

        public override bool TryParse(string value, out List<TEnum> convertedValue)
        {
            convertedValue = null;

            var list = new List<TEnum>();
            // A null or empty string gives an empty list, while "A,B" gives two pieces parsed one
            // by one, untrimmed.
            var items = string.IsNullOrEmpty(value) ? new string[0] : value.Split(',');

            foreach (var stringValue in items)
            {
                if (!enumStringValueConverter.TryParse(stringValue, out var parsedValue))
                {
                    // One bad piece fails the whole parse, and the out value stays null rather
                    // than holding a partial list.
                    return false;
                }

                list.Add(parsedValue);
            }

            convertedValue = list;
            return true;
        }

        private readonly IStringValueConverter<TEnum> enumStringValueConverter;
    }
}
