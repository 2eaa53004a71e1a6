using System.Runtime.CompilerServices;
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sortDirection; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _sortDirection = value; }
        }

        public string Property
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _property; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _property = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortDescription()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortDescription(string property, SortDirection sortDirection)
        {
            SortDirection = sortDirection;
            Property = property;
        }
    }
}
