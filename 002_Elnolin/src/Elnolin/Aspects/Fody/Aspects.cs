/*
 * Declares three memberless marker attributes, each limited to the targets its AttributeUsage
 * permits. The first may appear at most once per class.
 */
using System;

namespace Elnolin.Aspects.Fody
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class FixDateTimeKindToLocalAttribute : Attribute
    {
    }


    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public sealed class UseConfigValueCacheAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class FixDateTimeKindToUtcAttribute : Attribute
    {
    }
}
