using System;

namespace Norviren.Typhon.NorneDor.Attributes
{
    /// <summary>
    /// This attribute denotes types that are to be loaded by the plugin manager.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class PluginTypeAttribute : Attribute
    {
    }
}
