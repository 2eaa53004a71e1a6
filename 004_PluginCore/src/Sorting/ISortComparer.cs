using System.Collections;
using Norviren.Typhon.NorneDor.Common;

namespace Norviren.Typhon.NorneDor.Sorting
{
    public interface ISortComparer : IComparer
    {
        object CurrentDelegate { get; set; }

        void SetSortParameters(SortDirection sortDirection, string sortMemberPath);

        SortDirection GetDefaultSortDirection(string sortMemberPath);
    }
}
