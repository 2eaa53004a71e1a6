/*
 * Converts a list of sort descriptions to and from a comma-separated string in which each item is
 * a direction prefix followed by a property name, as in "+Name,-Date". A null value maps to null
 * in both directions, while an empty string parses to an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elnolin.Collections;

namespace Elnolin.Converters
{
    public class SortDescriptionListStringValueConverter : StringValueConverterBase<List<SortDescription>>
    {
        public override string ToString(List<SortDescription> value)
        {
            // Any direction other than Ascending is written with '-'.
            return value != null ? string.Join(",", value.Select(x => string.Format("{0}{1}", x.SortDirection == SortDirection.Ascending ? "+" : "-", x.Property))) : null;
        }

        public override bool TryParse(string value, out List<SortDescription> convertedValue)
        {
            convertedValue = null;
            if (value == null)
            {
                return true;
            }

            var sortDescriptions = new List<SortDescription>();
            if (value == string.Empty)
            {
                convertedValue = sortDescriptions;
                return true;
            }

            var sortFields = value.Split(',');

            foreach (var sortField in sortFields)
            {
                // Items of length 0 or 1 fail the whole parse. This rejects a bare "+", the empty
                // item in "a,,b", and also a one-letter unprefixed name such as "x".
                if (sortField.Length <= 1)
                {
                    return false;
                }

                var sortDescription = new SortDescription();
                switch (sortField[0])
                {
                    // A leading space is read like '+', so " Name" parses as Name ascending.
                    case ' ':
                    case '+':
                        sortDescription.SortDirection = SortDirection.Ascending;
                        sortDescription.Property = sortField.Substring(1);
                        break;

                    case '-':
                        sortDescription.SortDirection = SortDirection.Descending;
                        sortDescription.Property = sortField.Substring(1);
                        break;

                    // Without a prefix, the whole item is the property name and the sort is
                    // ascending, so "Name" and "+Name" give the same result.
                    default:
                        sortDescription.SortDirection = SortDirection.Ascending;
                        sortDescription.Property = sortField;
                        break;
                }

                sortDescriptions.Add(sortDescription);
            }

            convertedValue = sortDescriptions;
            return true;
        }
    }
}
