using System;

namespace Norviren.Typhon.NorneDor.Attributes
{
    /// <summary>
    /// This attribute is used to identify properties that are to be shown in the "Preferences" dialog.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public sealed class PreferenceAttribute : Attribute
    {
    }
}
