using System;

namespace Norviren.Typhon.NorneDor.Attributes
{
    /// <summary>
    /// Attribute used to declare one or more instances of <see cref="PluginActionBase"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class PluginActionAttribute : Attribute
    {
    }
}
