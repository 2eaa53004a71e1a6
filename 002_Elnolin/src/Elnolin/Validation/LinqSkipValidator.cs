/*
 * Range check with an inclusive Minimum of 0 that also lets null pass. Every other value follows
 * RangeValidator.
 */
namespace Elnolin.Validation
{
	using System;

	[Obsolete]
	public class LinqSkipValidator : RangeValidator
	{
		public LinqSkipValidator()
		{
			this.Minimum = 0.0;
		}

		public override bool IsValid(Object value)
		{
			return (value == null) || (base.IsValid(value));
		}
	}
}
