/*
 * Extensions for result lists and validatable objects. Add appends a result and returns the same
 * list, so calls can be chained. HasValidationErrors returns false for null and throws
 * InvalidCastException if the instance is not an IDirectValidatable.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using ValidationError = Elnolin.Validation.ErrorCode;

namespace Typhon.Neutron.Validation
{
	public static class ValidationHelper
	{
		[NotNull]
		public static List<ValidationResult> Add(
			[NotNull] this List<ValidationResult> validationResults,
			ValidationError errorCode,
			params string[] properites)
		{
			validationResults.Add(new ValidationResult(errorCode, properites));
			return validationResults;
		}

		public static bool HasValidationErrors([CanBeNull] this IValidatable instance)
		{
			return instance != null 
				&& ((IDirectValidatable)instance).ValidationResults.Count > 0;
		}
	}
}
