/*
 * Base for validators that report a single error. Subclasses decide in IsValid. Validate returns
 * an empty list on success, or one ValidationResult carrying ErrorCode, which may be null if never
 * assigned.
 */
namespace Elnolin.Validation
{
	using System;
	using System.Collections.Generic;

	[Obsolete]
	public abstract class ErrorCodeValidator : IErrorCodeValidator
	{

		#region IValidator Members

		public List<ValidationResult> Validate(Object data)
		{
			return this.IsValid(data) ? new List<ValidationResult>()
				: (new List<ValidationResult> { new ValidationResult(this.ErrorCode) });
		}

		#endregion

		#region IErrorCodeValidator Members

		public ErrorCode ErrorCode
		{
			get;
			set;
		}

		#endregion

		public abstract Boolean IsValid(Object value);
	}
}
