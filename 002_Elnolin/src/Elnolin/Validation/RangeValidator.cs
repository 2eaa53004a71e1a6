/*
 * Checks that a boxed number lies between Minimum and Maximum. Each bound is inclusive by default
 * and can be made exclusive. The defaults cover all doubles, so any supported number passes until
 * the bounds are set.
 */
namespace Elnolin.Validation
{
	using System;

	[Obsolete]
	public class RangeValidator : ErrorCodeValidator
	{
		public RangeValidator()
		{
			this.Minimum = Double.MinValue;
			this.Maximum = Double.MaxValue;
			this.MinimumIsPartOfTheRange = true;
			this.MaxiumIsPartOfTheRange = true;
		}

		public Double Maximum
		{
			get;
			set;
		}

		public Boolean MaxiumIsPartOfTheRange
		{
			get;
			set;
		}

		public Double Minimum
		{
			get;
			set;
		}

		public Boolean MinimumIsPartOfTheRange
		{
			get;
			set;
		}

		public override Boolean IsValid(Object value)
		{
			Double? dvalue = null;
			// A boxed nullable is either null or its plain value, so each branch matches through
			// its plain type test. Byte, Int16, Int32, Int64, Single and Double are widened to
			// double. Any other type fails, including null, Decimal, SByte and the unsigned
			// integers.
			if ((value is Byte? && ((Byte?)value).HasValue) || (value is Byte))
			{
				dvalue = (Byte)value;
			}
			else if ((value is Int16? && ((Int16?)value).HasValue) || (value is Int16))
			{
				dvalue = (Int16)value;
			}
			else if ((value is Int32? && ((Int32?)value).HasValue) || (value is Int32))
			{
				dvalue = (Int32)value;
			}
			else if ((value is Int64? && ((Int64?)value).HasValue) || (value is Int64))
			{
				dvalue = (Int64)value;
			}
			else if ((value is Single? && ((Single?)value).HasValue) || (value is Single))
			{
				dvalue = (Single)value;
			}
			else if ((value is Double? && ((Double?)value).HasValue) || (value is Double))
			{
				dvalue = (Double)value;
			}
			else
			{
				return false;
			}
			// Example: with Minimum 1 exclusive and Maximum 10 inclusive, 1 fails as below the
			// range, 10 passes, and 10.5 fails as above it.
			var isAboveMaxThanRange = ((this.MaxiumIsPartOfTheRange && (dvalue > this.Maximum)) || ((!this.MaxiumIsPartOfTheRange) && (dvalue >= this.Maximum)));
			var isBelowMinThanRange = ((this.MinimumIsPartOfTheRange && (dvalue < this.Minimum)) || ((!this.MinimumIsPartOfTheRange) && (dvalue <= this.Minimum)));
			return (!isAboveMaxThanRange) && (!isBelowMinThanRange);
		}
	}
}
