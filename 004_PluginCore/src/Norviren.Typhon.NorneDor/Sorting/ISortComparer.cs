/*
 * Extends the non-generic IComparer with a sort direction and member path, a default direction per
 * path, and a delegate held as object.
 */
using System.Collections;
using Elnolin.Collections;

namespace Norviren.Typhon.NorneDor.Sorting
{
    public interface ISortComparer : IComparer
    {
        object CurrentDelegate { get; set; }

        void SetSortParameters(SortDirection sortDirection, string sortMemberPath);

        SortDirection GetDefaultSortDirection(string sortMemberPath);
    }
}
