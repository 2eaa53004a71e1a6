/*
 * Attaches a Type, kept in DependsOnType, to a class; AllowMultiple lets one class carry several,
 * one per Type.
 */
using System;

namespace Norviren.Typhon.Plugin.DataAccessLayer.DomainTransfer.Caching
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MetaDependOnAttribute : Attribute
    {
        public MetaDependOnAttribute(Type dependsOnType)
        {
            DependsOnType = dependsOnType;
        }

        public Type DependsOnType { get; private set; }
    }
}
