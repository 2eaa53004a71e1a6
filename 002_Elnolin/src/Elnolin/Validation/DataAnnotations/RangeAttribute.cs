/*
 * Attribute form of RangeValidator. Both constructors hand a RangeValidator and an error code to
 * the base. The four properties read and write that validator directly, so named attribute
 * arguments such as Minimum = 0 set up the check that Validate runs later.
 */
namespace Elnolin.Validation.DataAnnotations
{
	using System;

	[Obsolete]
	public class RangeAttribute : ErrorCodeValidationAttribute
	{
		public RangeAttribute(RangeValidator validator, Int32 errorCodeId, String tag = null)
			: base(validator, errorCodeId, tag)
		{
		}

		public RangeAttribute(Int32 errorCodeId, String tag = null)
			: this(new RangeValidator(), errorCodeId, tag)
		{
		}

		protected RangeValidator RangeValidator
		{
			get
			{
				// Both constructors store a RangeValidator, so this cast holds as long as
				// Validator is not replaced through its internal setter.
				return (RangeValidator)this.Validator;
			}
		}

		public Double Maximum
		{
			get
			{
				return this.RangeValidator.Maximum;
			}
			set
			{
				this.RangeValidator.Maximum = value;
			}
		}

		public Double Minimum
		{
			get
			{
				return this.RangeValidator.Minimum;
			}
			set
			{
				this.RangeValidator.Minimum = value;
			}
		}

		public Boolean MaxiumIsPartOfTheRange
		{
			get
			{
				return this.RangeValidator.MaxiumIsPartOfTheRange;
			}
			set
			{
				this.RangeValidator.MaxiumIsPartOfTheRange = value;
			}
		}

		public Boolean MinimumIsPartOfTheRange
		{
			get
			{
				return this.RangeValidator.MinimumIsPartOfTheRange;
			}
			set
			{
				this.RangeValidator.MinimumIsPartOfTheRange = value;
			}
		}
	}
}
