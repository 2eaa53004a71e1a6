using System.Collections;
using System.Runtime.CompilerServices;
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

        public object CurrentDelegate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(object x, object y) { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSortParameters(
            SortDirection
                sortDirection, string sortMemberPath) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        SortDirection
            ISortComparer.GetDefaultSortDirection(string sortMemberPath)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortDirection
            GetDefaultSortDirection(string sortMemberPath)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetEqualsFactor(string x, string y) { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            SearchResultComparer() { }
    }
}
