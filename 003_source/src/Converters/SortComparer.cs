using System.Collections;

using System.Runtime.CompilerServices;
using Norviren.Typhon.NorneDor.Sorting;
using Norviren.Typhon.Xaml.Converters;
using SortDirection = Elnolin.Collections.SortDirection;

namespace Converters
{
    public class SortComparer : ISortComparer, IComparer
    {
        private bool _captionIsDescending;
        private bool _captionIsSet;
        private bool _useCustomComparer;
        private int _customSortOperation;
        private object _sortMemberPath;
        private object _currentDelegate;
        private readonly SearchResultComparer _comparer = new SearchResultComparer();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(object x, object y)
        {
            return _comparer.Compare(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSortParameters(SortDirection sortDirection, string sortMemberPath)
        {
            _comparer.SetSortParameters(sortDirection, sortMemberPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        SortDirection ISortComparer.GetDefaultSortDirection(string sortMemberPath)
        {
            return GetDefaultSortDirection(sortMemberPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortDirection GetDefaultSortDirection(string sortMemberPath)
        {
            return _comparer.GetDefaultSortDirection(sortMemberPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetEqualsFactor(string x, string y)
        {
            return 0;
        }

        public object CurrentDelegate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _comparer.CurrentDelegate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _comparer.CurrentDelegate = value;
            }
        }
    }
}
