/*
 * Converts a list of strings to and from one semicolon-separated string; parsing always succeeds,
 * and null or empty input gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elnolin.Converters
{
    public class StringListStringValueConverter
    : StringValueConverterBase<List<string>>
    {
        public override bool TryParse(string value, out List<string> convertedValue)
        {
            List<string> result;
            if (!string.IsNullOrEmpty(value))
                result = value.Split(';').Select(x => x.Replace(",", ";")).ToList();
            else
                result = new List<string>();
            convertedValue = result;
            return true;
        }

        public override string ToString(List<string> value)
        {
            if (value != null)
                return string.Join(";", value.Select(x => x == null ? string.Empty : x.Replace(";", ",")));
            return null;
        }
    }
}
