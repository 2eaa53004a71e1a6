/*
 * Sorts items by a dotted member path. SetSortParameters turns the path into a reflection getter
 * kept in CurrentDelegate and sets the sign for the direction. Compare reads both items through
 * that getter, so SetSortParameters must run before any Compare. The last direction and path are
 * remembered for GetDefaultSortDirection.
 */
using System;
using System.Collections;
using Norviren.Typhon.NorneDor.Sorting;
using SortDirection = Elnolin.Collections.SortDirection;

namespace Norviren.Typhon.Xaml.Converters
{
    public class SearchResultComparer : ISortComparer, IComparer
    {
        private bool primaryFlag;
        private bool secondaryFlag;
        private bool tertiaryFlag;
        private int sortOrder;
        private object primaryKey;
        private object secondaryKey;

        /// <summary>
        /// Compare casts this value to Func&lt;object, object&gt;, so anything assigned must be of
        /// that type.
        /// </summary>
        public object CurrentDelegate
        {
            get { return secondaryKey; }
            set { secondaryKey = value; }
        }

        public int Compare(object x, object y)
        {
            var getValue = (Func<object, object>)CurrentDelegate;
            var first = getValue(x);
            var second = getValue(y);
            // If either value is a string, both are compared as strings, ignoring case in the
            // current culture. A non-string partner becomes null and ranks below any string.
            var result = first is string || second is string
                ? GetEqualsFactor(first as string, second as string)
                : Comparer.Default.Compare(first, second);
            // For a descending sort, "apple" against "Banana" compares negative, and multiplying
            // by -1 makes it positive, so "Banana" comes first.
            return result * sortOrder;
        }

        public void SetSortParameters(
            SortDirection
                sortDirection, string sortMemberPath)
        {
            primaryFlag = sortDirection == SortDirection.Descending;
            sortOrder = primaryFlag ? -1 : 1;
            primaryKey = sortMemberPath;
            CurrentDelegate = new Func<object, object>(item => GetMemberValue(item, sortMemberPath));
        }

        SortDirection
            ISortComparer.GetDefaultSortDirection(string sortMemberPath)
        {
            return GetDefaultSortDirection(sortMemberPath);
        }

        public SortDirection
            GetDefaultSortDirection(string sortMemberPath)
        {
            // Returns Descending only when the last SetSortParameters call was descending for this
            // same path. Any other path, or no call yet, gives Ascending.
            return primaryFlag && Equals(primaryKey, sortMemberPath) ? SortDirection.Descending : SortDirection.Ascending;
        }

        private static int GetEqualsFactor(string x, string y) { return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase); }

        /// <summary>
        /// The value of the member that a dotted path names, or null where a step is missing.
        /// </summary>
        private static object GetMemberValue(object item, string sortMemberPath)
        {
            foreach (var name in sortMemberPath.Split('.'))
            {
                item = item?.GetType().GetProperty(name)?.GetValue(item);
            }

            return item;
        }

        public
            SearchResultComparer() { }
    }
}
