/*
 * Adapts a single SearchResultComparer to both the ISortComparer contract and the non-generic
 * IComparer used by list sorting. Each member forwards straight to that comparer, which holds all
 * sort state. Direction and member path passed to SetSortParameters, and any delegate set through
 * CurrentDelegate, therefore shape later Compare calls.
 */
using System.Collections;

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
        /// <summary>
        /// Created once per instance and never replaced, so all sort settings live here and stay in
        /// effect across calls.
        /// </summary>
        private readonly SearchResultComparer _comparer = new SearchResultComparer();

        /// <summary>
        /// The result sign follows the IComparer convention and comes entirely from the wrapped
        /// comparer.
        /// </summary>
        public int Compare(object x, object y)
        {
            return _comparer.Compare(x, y);
        }

        public void SetSortParameters(SortDirection sortDirection, string sortMemberPath)
        {
            _comparer.SetSortParameters(sortDirection, sortMemberPath);
        }

        /// <summary>
        /// The explicit interface member routes to the public method, so callers through
        /// ISortComparer and callers on the class get the same direction.
        /// </summary>
        SortDirection ISortComparer.GetDefaultSortDirection(string sortMemberPath)
        {
            return GetDefaultSortDirection(sortMemberPath);
        }

        public SortDirection GetDefaultSortDirection(string sortMemberPath)
        {
            return _comparer.GetDefaultSortDirection(sortMemberPath);
        }

        private static int GetEqualsFactor(string x, string y)
        {
            return 0;
        }

        /// <summary>
        /// Reads and writes go to the wrapped comparer, so a value set here is read back from
        /// there.
        /// </summary>
        public object CurrentDelegate {
            get {
                return _comparer.CurrentDelegate;
            }
            set {
                _comparer.CurrentDelegate = value;
            }
        }
    }
}
