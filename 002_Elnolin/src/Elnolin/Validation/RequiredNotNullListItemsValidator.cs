/*
 * Fails only when an enumerable contains a null item. Null values, non-enumerable values and empty
 * sequences all pass.
 */
namespace Elnolin.Validation
{
	using System;
	using System.Collections;
	using System.Linq;

	[Obsolete]
	public class RequiredNotNullListItemsValidator : ErrorCodeValidator
	{
		public override bool IsValid(Object value)
		{
			var enumerable = value as IEnumerable;
			return enumerable != null ? (enumerable.Cast<Object>().All(x => x != null)) : true;
		}
	}
}
