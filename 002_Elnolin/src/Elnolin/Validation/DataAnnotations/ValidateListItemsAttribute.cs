/*
 * Empty marker; the attribute-based validator walks the items of any list property marked with it.
 */
using System;

namespace Elnolin.Validation.DataAnnotations
{
	[AttributeUsage(AttributeTargets.Property)]
	[Obsolete]
    public class ValidateListItemsAttribute : Attribute
    {
	}
}
