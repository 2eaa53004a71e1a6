/*
 * Validates an object against the validators registered for its interfaces, using its runtime type
 * rather than TType, and returns every result found.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Typhon.Neutron.Validation.Internal;

namespace Typhon.Neutron.Validation
{
	public static class DirectValidation
	{
		[NotNull]
		public static List<ValidationResult> ValidateDirectInterfaces<TType>([NotNull] TType data)
		{
			Validator pHost = new Validator("data", false);
			Type type = data.GetType();

			var validator = new DirectValidator();

			// Collect all validation results
			return validator.ValidateObject(data, pHost, type);
		}
	}
}
