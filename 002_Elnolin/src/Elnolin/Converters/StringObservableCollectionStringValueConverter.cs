/*
 * Stores a list of strings as one comma-joined string, escaping so items may themselves contain
 * commas and pipes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Elnolin.Converters
{
    public class StringObservableCollectionStringValueConverter : StringValueConverterBase<ObservableCollection<string>>
    {
        public override bool TryParse(string value, out ObservableCollection<string> convertedValue)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Splitting on "," first, then unescaping: "a||b,c" gives "a||b" and "c", then
                // "a,b" and "c". Null or empty text yields an empty collection, and parsing never
                // fails.
                var items = value.Split(new[] { ',' }).Select(x => x.Replace("||", ",").Replace("|/", "|")).ToList();

                convertedValue = new ObservableCollection<string>(items);
            }
            else
            {
                convertedValue = new ObservableCollection<string>();
            }

            return true;
        }

        public override string ToString(ObservableCollection<string> value)
        {
            if (value != null)
            {
                // Pipes are escaped before commas so a comma's "||" is not escaped again. Null
                // items are written as empty strings.
                return String.Join(",", value.Select(x => x == null ? String.Empty : x.Replace("|", "|/").Replace(",", "||")));
            }

            return null;
        }
    }
}
