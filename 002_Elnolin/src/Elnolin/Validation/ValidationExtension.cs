/*
 * Helpers for building result lists and testing them.
 */
using System;
using System.Collections.Generic;

namespace Elnolin.Validation
{
	[Obsolete]
	public static class ValidationExtension
	{	    
		public static List<ValidationResult> Add(this List<ValidationResult> validationResults, ErrorCode errorCode, params string[] properites)
		{
			// Returns the same list so that calls can be chained.
			validationResults.Add(new ValidationResult(errorCode, properites));

			return validationResults;
		}

		public static bool HasValidationErrors(this IHasValidationResults instance)
		{
			// A null list counts the same as an empty one: neither has errors.
			return instance.ValidationResults != null && instance.ValidationResults.Count != 0;
		}
	}
}
