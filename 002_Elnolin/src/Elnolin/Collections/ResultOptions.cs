/*
 * Carries paging and sort descriptions and applies them either to an IQueryable or to an in-memory
 * List. Both paths sort first, then Skip, then Take. If paging is requested without sort
 * descriptions, the default sort descriptions are used, so the pages come from a defined order.
 * Each sort description is matched by its property name, converted to LowerCaseString, against
 * key-selector expressions for queries or comparisons for lists. Names with no match are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Elnolin.Extension;

namespace Elnolin.Collections
{
    public class ResultOptions : IPagingResultOptions, ISortDescriptionResultOptions
    {
        private int? _skip;
        private int? _take;
        public int? Skip
        {
            get { return _skip; }
            set { _skip = value; }
        }
        public int? Take
        {
            get { return _take; }
            set { _take = value; }
        }
        public List<SortDescription> SortDescriptions { get; set; }
    }

    public static class ResultOptionsExtensions
    {
        public static IQueryable<T> ApplyResultOptions<T>(this IQueryable<T> query, ResultOptions resultOptions, ISortPropertyDescription<T> sortPropertyDescription)
        {
            if (resultOptions == null)
            {
                return query;
            }

            var sortDescriptions = resultOptions.SortDescriptions;
            // With no sort descriptions and neither Skip nor Take set, the query is returned
            // untouched, with no default ordering added.
            if (!sortDescriptions.ContainsData() && resultOptions.Skip == null && resultOptions.Take == null)
            {
                return query;
            }

            if (!sortDescriptions.ContainsData())
            {
                // Defaults apply only when paging is requested. For example, Take = 10 with no
                // sort descriptions gives the first 10 in the default order.
                sortDescriptions = sortPropertyDescription.DefaultSortDescriptions;
            }

            query = query.ApplySortDescriptions(sortDescriptions, sortPropertyDescription);
            if (resultOptions.Skip != null)
            {
                // Skip runs before Take, so Skip = 20 and Take = 10 yields items 21 to 30 of the
                // ordering.
                query = query.Skip(resultOptions.Skip.Value);
            }
            if (resultOptions.Take != null)
            {
                query = query.Take(resultOptions.Take.Value);
            }
            return query;
        }

        public static IQueryable<T> ApplySortDescriptionResultOptions<T>(this IQueryable<T> query, SortDescriptionResultOptions sortDescriptionResultOptions, ISortPropertyDescription<T> sortPropertyDescription)
        {
            if (sortDescriptionResultOptions == null)
            {
                // A null options object leaves the query unchanged.
                return query;
            }
            return query.ApplySortDescriptions(sortDescriptionResultOptions.SortDescriptions, sortPropertyDescription);
        }

        public static IQueryable<T> ApplySortDescriptions<T>(this IQueryable<T> query, List<SortDescription> sortDescriptions, ISortPropertyDescription<T> sortPropertyDescription)
        {
            if (!sortDescriptions.ContainsData())
            {
                return query;
            }

            // The first matched description starts the ordering with OrderBy, and each later match
            // adds ThenBy, so list position sets sort priority. For example, [Name ascending, Date
            // descending] becomes OrderBy(Name).ThenByDescending(Date).
            IOrderedQueryable<T> orderedTType = null;
            var propertyDescription = sortPropertyDescription.OrderByKeySelectors;

            Expression<System.Func<T, object>> orderBy;
            foreach (var sortDescription in sortDescriptions)
            {
                if (propertyDescription.TryGetValue((LowerCaseString)sortDescription.Property, out orderBy))
                {
                    if (orderedTType == null)
                    {
                        orderedTType = sortDescription.SortDirection == SortDirection.Ascending ? query.OrderBy(orderBy) : query.OrderByDescending(orderBy);
                    }
                    else
                    {
                        orderedTType = sortDescription.SortDirection == SortDirection.Ascending ? orderedTType.ThenBy(orderBy) : orderedTType.ThenByDescending(orderBy);
                    }
                }
            }

            // If no description matched a known key selector, the query keeps its original order.
            if (orderedTType != null)
            {
                query = orderedTType;
            }
            return query;
        }

        public static List<T> ApplyResultOptions<T>(this List<T> list, ResultOptions resultOptions, IListComparisons<T> listComparisons, IDefaultSortDescriptions defaultSortDescriptions)
        {
            if (resultOptions == null)
            {
                // A null options object returns the same list instance unchanged.
                return list;
            }

            var sortDescriptions = resultOptions.SortDescriptions;
            if (!sortDescriptions.ContainsData() && resultOptions.Skip == null && resultOptions.Take == null)
            {
                return list;
            }

            if (!sortDescriptions.ContainsData())
            {
                // As in the query version, defaults are used only because paging was requested.
                sortDescriptions = defaultSortDescriptions.DefaultSortDescriptions;
            }

            var propertyDescription = listComparisons.ListSortComparisons;

            var comparisons = new List<System.Comparison<T>>();
            foreach (var sortDescription in sortDescriptions)
            {
                // Descending order wraps the comparison with its arguments swapped. If
                // comparison(a, b) is negative, meaning a sorts first, then the reversed
                // comparison(b, a) puts b first instead.
                System.Comparison<T> reverseComparison = null;
                if (propertyDescription.TryGetValue((LowerCaseString)sortDescription.Property, out var comparison))
                {
                    if (sortDescription.SortDirection == SortDirection.Ascending)
                    {
                        comparisons.Add(comparison);
                    }
                    else
                    {
                        comparisons.Add(reverseComparison ?? (reverseComparison = (item1, item2) => comparison(item2, item1)));
                    }
                }
            }

            // The comparisons are in description order, and names without a comparison are
            // skipped.
            Extension.ListExtension.Sort(list, comparisons);

            if (resultOptions.Skip == null && resultOptions.Take == null)
            {
                // Without paging, the caller gets back the list argument itself, not a copy.
                return list;
            }

            var query = (IEnumerable<T>)list;
            if (resultOptions.Skip != null)
            {
                query = query.Skip(resultOptions.Skip.Value);
            }
            if (resultOptions.Take != null)
            {
                query = query.Take(resultOptions.Take.Value);
            }
            // With paging, the result is a new list that holds only the selected page.
            return query.ToList();
        }
    }
}
