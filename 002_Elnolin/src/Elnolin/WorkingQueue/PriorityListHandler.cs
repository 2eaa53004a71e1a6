/*
 * Computes and adjusts integer priorities for IPriority items, where a larger number means higher
 * priority. The one-step moves sort a copy from highest to lowest and swap priority values with
 * the adjacent item, while the jumps to top or bottom assign one beyond the current maximum or
 * minimum. Only the items' Priority properties change; the passed sequence is never reordered.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elnolin.WorkingQueue
{
  public class PriorityListHandler : IPriorityListHandler
  {
    #region IPriorityListHandler Members

    public int GetNewHighestPriority(IEnumerable<IPriority> items)
    {
      if (items == null)
      {
        return 0;
      }

      var list = items.ToList();

      if (list.Count == 0)
      {
        return 0;
      }

      // Example: priorities 3, 7, 5 give 8; a null or empty sequence gives 0 instead.
      return list.Max(x => x.Priority) + 1;
    }

    public int GetNewLowestPriority(IEnumerable<IPriority> items)
    {
      if (items == null)
      {
        return 0;
      }

      var list = items.ToList();

      if (list.Count == 0)
      {
        return 0;
      }

      return list.Min(x => x.Priority) - 1;
    }

    public void IncreasePriority(IEnumerable<IPriority> list, IPriority item)
    {
      if (list == null)
      {
        throw new ArgumentNullException(nameof(list));
      }
      if (item == null)
      {
        throw new ArgumentNullException(nameof(item));
      }

      var items = list.ToList();
      // Index 0 holds the highest priority after this sort; List.Sort is not stable, so items with
      // equal priorities may end up in either order.
      items.Sort((x1, x2) => x2.Priority.CompareTo(x1.Priority));

      // IndexOf uses the items' default equality, which decides whether the item counts as found.
      var oldIndex = items.IndexOf(item);

      switch(oldIndex)
      {
        case -1:
          throw new InvalidOperationException("Can't find item in list");
        case 0:
          return;
      }

      // Example: priorities 9, 6, 4 with the item at 6: the item takes 9 and the former top item
      // takes 6. If both share a priority, the swap changes nothing.
      var prev = items[oldIndex - 1];
      var tmp = prev.Priority;
      var currentPriority = item.Priority;
      item.Priority = tmp;
      prev.Priority = currentPriority;
    }

    public void DecreasePriority(IEnumerable<IPriority> list, IPriority item)
    {
      if (list == null)
      {
        throw new ArgumentNullException(nameof(list));
      }
      if (item == null)
      {
        throw new ArgumentNullException(nameof(item));
      }

      var items = list.ToList();
      items.Sort((x1, x2) => x2.Priority.CompareTo(x1.Priority));
      var oldIndex = items.IndexOf(item);

      if (oldIndex == -1)
      {
        throw new InvalidOperationException("Can't find item in list");
      }
      // The last index means the item already has the lowest priority, so there is nothing to swap
      // with.
      if (oldIndex == items.Count - 1)
      {
        return;
      }

      // Example: priorities 9, 6, 4 with the item at 6: the item takes 4 and the former bottom
      // item takes 6.
      var next = items[oldIndex + 1];
      var tmp = next.Priority;
      var currentPriority = item.Priority;
      item.Priority = tmp;
      next.Priority = currentPriority;
    }

    public void SetHighestPriority(IEnumerable<IPriority> list, IPriority item)
    {
      if (list == null)
      {
        throw new ArgumentNullException(nameof(list));
      }
      if (item == null)
      {
        throw new ArgumentNullException(nameof(item));
      }

      var items = list.ToList();
      items.Sort((x1, x2) => x2.Priority.CompareTo(x1.Priority));
      var oldIndex = items.IndexOf(item);

      switch(oldIndex)
      {
        case -1:
          throw new InvalidOperationException("Can't find item in list");
        case 0:
          return;
      }

      // Example: priorities 9, 6, 4 with the item at 4: the item becomes 10. Unlike the swap in
      // IncreasePriority, all other items keep their values.
      item.Priority = items.Max(x => x.Priority) + 1;
    }

    public void SetLowestPriority(IEnumerable<IPriority> list, IPriority item)
    {
      if (list == null)
      {
        throw new ArgumentNullException(nameof(list));
      }
      if (item == null)
      {
        throw new ArgumentNullException(nameof(item));
      }

      var items = list.ToList();
      items.Sort((x1, x2) => x2.Priority.CompareTo(x1.Priority));
      var oldIndex = items.IndexOf(item);

      if (oldIndex == -1)
      {
        throw new InvalidOperationException("Can't find item in list");
      }
      if (oldIndex == items.Count - 1)
      {
        return;
      }

      // Example: priorities 9, 6, 4 with the item at 9: the item becomes 3, and the rest stay
      // unchanged.
      item.Priority = items.Min(x => x.Priority) - 1;
    }

    #endregion
  }
}
