/*
 * Describes one field a plugin exposes for display: a key, a label, a value type, a template and
 * visibility. The constructors fall into two groups. The key-based ones set Type but leave
 * Template at Null, and the template-based ones leave Type null.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;

namespace Norviren.Typhon.PluginHost
{
  public class MetaData
  {
    #region Enums

    /// <summary>
    /// Template a field is rendered with. Null is the first member, so it is the value of any
    /// Template property that was never set.
    /// </summary>
    public enum DataTemplate
    {
      //Nothing
      Null,

      // Default
      DefaultTemplate,

      //Numbers
      NumberTemplate,

      // Title
      TitleTemplate,

      //Newsgroup
      NewsgroupTemplate,

      //Info
      InfoTemplate,

      //Filesize
      FileSizeTemplate,

      //Filegroupsize
      FileGroupSizeTemplate,

      //Datetime
      DateTimeTemplate,

      //Timespan
      TimeSpanTemplate,
      
      //Checkbox
      CheckBoxTemplate,

      //Progressbar
      ProgressBarTemplate,

      //Progressbar w/ information about file size
      FileSizeProgressBarTemplate,

      // Rating Control
      RatingTemplate,

      // Atimto Rating Control
      AtimtoRatingTemplate,

      // 10 Star Rating Control
      TenStarRatingTemplate
    }

    #endregion

    #region Properties

    public string Key { get; set; }


    public string DisplayName { get; set; }


    public Type Type { get; set; }


    public bool IsDisplayed { get; set; }

    public DataTemplate Template { get; set; }

    /// <summary>
    /// No constructor sets this, so it stays null until it is assigned.
    /// </summary>
    public string TemplateName { get; set; }

    #endregion

    /// <summary>
    /// Uses the key as the display name too, so key "Size" gives DisplayName "Size".
    /// </summary>
    public MetaData(string key, Type type, bool isDisplayed)
      : this(key, key, type, isDisplayed)
    {
    }

    public MetaData(string key, string displayName, Type type, bool isDisplayed)
    {
      Key = key;
      DisplayName = displayName;
      Type = type;
      IsDisplayed = isDisplayed;
    }

    /// <summary>
    /// Leaves Key null. MetaDataCollection.FindProperty skips entries with null keys, so it can
    /// never find an entry built this way.
    /// </summary>
    public MetaData(DataTemplate template, string displayName, bool isDisplayed)
    {
      Template = template;
      DisplayName = displayName;
      IsDisplayed = isDisplayed;
    }

    public MetaData(DataTemplate template, string key, string displayName, bool isDisplayed)
    {
      Template = template;
      Key = key;
      DisplayName = displayName;
      IsDisplayed = isDisplayed;
    }
  }
}
