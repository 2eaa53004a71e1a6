/*
 * Range check with an inclusive Minimum of 1 that also lets null pass, so zero fails.
 */
namespace Elnolin.Validation
{
	using System;

	[Obsolete]
	public class LinqTakeValidator : RangeValidator
	{
		public LinqTakeValidator()
		{
			this.Minimum = 1.0;
		}

		public override bool IsValid(Object value)
		{
			return (value == null) || (base.IsValid(value));
		}
	}
}
