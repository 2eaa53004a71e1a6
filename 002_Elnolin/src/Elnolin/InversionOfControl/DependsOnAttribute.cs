/*
 * Repeatable class attribute that names, in each use, one type the decorated class depends on.
 */
using System;

namespace Elnolin.InversionOfControl
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DependsOnAttribute : Attribute
    {
        public DependsOnAttribute(Type dependsOnType)
        {
            DependsOnType = dependsOnType;
        }

        public Type DependsOnType { get; private set; }
    }
}
