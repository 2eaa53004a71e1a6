/*
 * Passes only non-empty sequences. An IList is judged by Count; any other IEnumerable is
 * enumerated up to its first item. Null and non-enumerable values fail.
 */
namespace Elnolin.Validation
{
	using System;
	using System.Collections;
	using System.Linq;

	[Obsolete]
	public class FilledListValidator : ErrorCodeValidator
	{
		public override bool IsValid(Object value)
		{
			var list = value as IList;
			if (list != null)
			{
				return list.Count > 0;
			}
			var enumerable = value as IEnumerable;
			return (enumerable != null) && (enumerable.Cast<Object>().Any());
		}
	}
}
