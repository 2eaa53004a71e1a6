using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Norviren.Typhon.PluginHost
{
  public class MetaDataCollection : ObservableCollection<MetaData>
  {
    /// <summary>
    /// Sets the default sort property for this collection using the MetaDataEntryName.
    /// </summary>
    /// <param name="metaDataEntryName">The name of the meta data entry to set as default sort property</param>
    public void SetDefaultSortProperty(string metaDataEntryName)
    {
      // An unknown name gives null from FindProperty; the overload below decides what null does.
      SetDefaultSortProperty(FindProperty(metaDataEntryName));
    }

    /// <summary>
    /// Sets the default sort property for this collection using the MetaDataEntryName.
    /// </summary>
    /// <param name="metaDataEntryName">The name of the meta data entry to set as default sort property</param>
    /// <param name="direction">the sort direction to use</param>
    public void SetDefaultSortProperty(string metaDataEntryName, ListSortDirection direction)
    {
      // An unknown name gives null, which clears the default sorting but still applies the
      // direction.
      SetDefaultSortProperty(FindProperty(metaDataEntryName), direction);
    }

    /// <summary>
    /// Sets the default sort property for this collection.
    /// </summary>
    /// <param name="metaDataEntry">The meta data entry to set as default sort property</param>
    public void SetDefaultSortProperty(MetaData metaDataEntry)
    {
      // An entry not in the collection is ignored and the previous setting stays. Null is ignored
      // as well, unless a null item was added.
      if (!Contains(metaDataEntry))
      {
        return;
      }

      DefaultSortProperty = metaDataEntry;
      DefaultSortDirection = ListSortDirection.Descending;
    }

    /// <summary>
    /// Sets the default sort property for this collection.
    /// </summary>
    /// <param name="metaDataEntry">The meta data entry to set as default sort property</param>
    /// <param name="direction">the sort direction to use</param>
    public void SetDefaultSortProperty(MetaData metaDataEntry, ListSortDirection direction)
    {
      // Null passes this check, so passing null clears the default sorting (HasDefaultSorting
      // becomes false) while still setting the direction.
      if (metaDataEntry != null && !Contains(metaDataEntry))
      {
        return;
      }

      DefaultSortProperty = metaDataEntry;
      DefaultSortDirection = direction;
    }

    public MetaData FindProperty(string name)
    {
      // The first match wins, so a duplicate key resolves to the earliest entry. Entries with a
      // null key are skipped, and the comparison is ordinal and case-sensitive.
      return this.FirstOrDefault(entry => entry.Key != null && entry.Key.Equals(name));
    }


    /// <summary>
    /// The <see cref="MetaData"/> the collection is sorted by by default.
    /// </summary>
    public MetaData DefaultSortProperty { get; set; }

    /// <summary>
    /// Indicates whether this collection has an explicit default sorting.
    /// </summary>
    public bool HasDefaultSorting
    {
      get
      {
        return DefaultSortProperty != null;
      }
    }

    public MetaDataMode Mode { get; set; }

    public enum MetaDataMode
    {
      Dynamic,
      Thumbnail
    }

    /// <summary>
    /// Ascending, the enum's zero value, until a SetDefaultSortProperty call sets it.
    /// </summary>
    public ListSortDirection DefaultSortDirection { get; set; }

    public MetaDataCollection()
    {
      Mode = MetaDataMode.Dynamic;
    }

    public MetaDataCollection(MetaDataMode mode)
    {
      Mode = mode;
    }

    /// <summary>
    /// Copies the items; later changes to the source collection are not reflected here.
    /// </summary>
    public MetaDataCollection(ObservableCollection<MetaData> collection)
    {
      foreach (var item in collection)
      {
        Add(item);
      }

      Mode = MetaDataMode.Dynamic;
    }

    public MetaDataCollection(ObservableCollection<MetaData> collection, MetaDataMode mode)
    {
      foreach (var item in collection)
      {
        Add(item);
      }

      Mode = mode;
    }

    public MetaDataCollection(ObservableCollection<MetaData> collection, MetaData defaultSortProperty)
    {
      foreach (var item in collection)
      {
        Add(item);
      }

      // The items are added first so the Contains check in SetDefaultSortProperty can succeed.
      SetDefaultSortProperty(defaultSortProperty);

      Mode = MetaDataMode.Dynamic;
    }

    public MetaDataCollection(ObservableCollection<MetaData> collection, MetaData defaultSortProperty, ListSortDirection direction)
    {
      foreach (var item in collection)
      {
        Add(item);
      }

      SetDefaultSortProperty(defaultSortProperty, direction);

      Mode = MetaDataMode.Dynamic;
    }
  }
}
