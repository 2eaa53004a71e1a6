using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Elnolin.Converters
{
    public class StringObservableCollectionStringValueConverter : StringValueConverterBase<ObservableCollection<string>>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool TryParse(string value, out ObservableCollection<string> convertedValue)
        {
            if (!string.IsNullOrEmpty(value))
            {
                value = value.Replace("||", "|");
                var items = value.Split(new[] { ',' }).Select(x => x.Replace("|", ",").Trim()).ToList();

                convertedValue = new ObservableCollection<string>(items);
            }
            else
            {
                convertedValue = new ObservableCollection<string>();
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString(ObservableCollection<string> value)
        {
            if (value != null)
            {
                return String.Join(",", value.Select(x => x == null ? String.Empty : x.Replace(",", "||")));
            }

            return null;
        }
    }
}
