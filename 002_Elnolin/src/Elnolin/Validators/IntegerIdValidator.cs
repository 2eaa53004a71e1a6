/*
 * Validates integer ids against the interval (0, int.MaxValue], so zero and negatives fail and 1
 * through int.MaxValue pass.
 */
using Elnolin.Data;

namespace Elnolin.Validators
{
	public class IntegerIdValidator : IntervalValidator<int>, IIdValidator, IValidator<int>
	{
		public IntegerIdValidator()
			: base(GetIdInterval())
		{
		}

		internal static Interval<int> GetIdInterval()
		{
			return new Interval<int>
			{
				StartEndpoint = new IntervalEndpoint<int>(0,false),
				EndEndpoint = new IntervalEndpoint<int>(int.MaxValue, true)
			};
		}
	}
}
