using System.Collections;

using System.Runtime.CompilerServices;

namespace Converters
{
    public class SortComparer : ISortDirectionProvider, IComparer
    {
        private bool _captionIsDescending;
        private bool _captionIsSet;
        private bool _useCustomComparer;
        private int _customSortOperation;
        private object _sortMemberPath;
        private object _currentDelegate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(object x, object y)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSortParameters(SortDirection sortDirection, string sortMemberPath)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        SortDirection ISortDirectionProvider.GetDefaultSortDirection(string sortMemberPath)
        {
            return default(SortDirection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortDirection GetDefaultSortDirection(string sortMemberPath)
        {
            return default(SortDirection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetEqualsFactor(string x, string y)
        {
            return 0;
        }

        public object CurrentDelegate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
            }
        }
    }
}
