/*
 * Holds one keyed newsgroup property: its value, the value's type, the template used to show it,
 * and whether it is displayed. The shorter constructors chain to the full one, which fills in
 * DefaultTemplate and sets IsDisplayed to true.
 */
using System;

namespace Norviren.Typhon.PluginHost
{
  public class ExtendedNewsgroupProperty
  {
    public string Key { get; set; }

    public Type Type { get; set; }

    public object Value { get; set; }

    public MetaData.DataTemplate Template { get; set; }

    public bool IsDisplayed { get; set; }

    /// <summary>
    /// Leaves every property at its default, so Template is Null (the first enum member) and
    /// IsDisplayed is false, not the DefaultTemplate and true the other constructors use.
    /// </summary>
    public ExtendedNewsgroupProperty()
    {
    }

    /// <summary>
    /// Given only a key, the type falls back to object and the value stays null.
    /// </summary>
    public ExtendedNewsgroupProperty(string key)
      : this(key, typeof(object), null, MetaData.DataTemplate.DefaultTemplate, true)
    {
    }

    public ExtendedNewsgroupProperty(string key, Type type, object value)
      : this(key, type, value, MetaData.DataTemplate.DefaultTemplate, true)
    {
    }

    public ExtendedNewsgroupProperty(string key, Type type, object value, MetaData.DataTemplate template, bool isDisplayed)
    {
      Key = key;
      Type = type;
      Value = value;
      Template = template;
      IsDisplayed = isDisplayed;
    }
  }
}
