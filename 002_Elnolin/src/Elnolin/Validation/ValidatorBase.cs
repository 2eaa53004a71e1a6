/*
 * Turns an untyped Validate call into a typed one. Data that is not a TType reaches the typed
 * overload as null.
 */
using System.Collections.Generic;

namespace Elnolin.Validation
{
	[System.Obsolete]
	public abstract class ValidatorBase<TType> : IValidator<TType> where TType : class
	{
		public List<ValidationResult> Validate(object data)
		{
			return Validate(data as TType);
		}

		public abstract List<ValidationResult> Validate(TType data);
	}
}
