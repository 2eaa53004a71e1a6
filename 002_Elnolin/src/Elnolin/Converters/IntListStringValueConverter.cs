/*
 * Converts a list of integers to and from a comma-separated string, so that [1, 2, 3] becomes
 * "1,2,3".
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Elnolin.Converters
{
    public class IntListStringValueConverter : StringValueConverterBase<List<int>>
    {
        public override string ToString(List<int> value)
        {
            return string.Join(",", value.Select(x => x.ToString()));
        }

        public override bool TryParse(string value, out List<int> convertedValue)
        {
            convertedValue = new List<int>();
            // A null or empty string parses as an empty list and counts as success.
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            var values = value.Split(',');
            int tempResult;
            foreach (var unparsedInt in values)
            {
                // NumberStyles.Any with the invariant culture accepts surrounding spaces and
                // signs, as in " -4". A single bad item fails the whole parse, so "1,,3" returns
                // false because of the empty middle item.
                if (!int.TryParse(unparsedInt, NumberStyles.Any, CultureInfo.InvariantCulture, out tempResult))
                {
                    return false;
                }

                convertedValue.Add(tempResult);
            }

            return true;
        }
    }
}
