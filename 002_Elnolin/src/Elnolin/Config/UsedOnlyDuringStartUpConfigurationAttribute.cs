/*
 * Marker attribute that declares no members and no AttributeUsage restrictions.
 */
using System;

namespace Elnolin.Config
{
    public class UsedOnlyDuringStartUpConfigurationAttribute : Attribute
    {
    }
}
