/*
 * Pairs a property name with a direction. The result-option extensions use this pair to look up a
 * key selector or comparison by name. The parameterless constructor leaves Property null and
 * SortDirection at the enum's default value.
 */
using Elnolin.Extension;
using Elnolin.InversionOfControl;

namespace Elnolin.Collections
{
    public class SortDescription
    {
        private SortDirection _sortDirection;
        private string _property;

        public SortDirection SortDirection
        {
            get { return _sortDirection; }
            set { _sortDirection = value; }
        }

        public string Property
        {
            get { return _property; }
            set { _property = value; }
        }

        public SortDescription()
        {
        }

        public SortDescription(string property, SortDirection sortDirection)
        {
            SortDirection = sortDirection;
            Property = property;
        }
    }
}
