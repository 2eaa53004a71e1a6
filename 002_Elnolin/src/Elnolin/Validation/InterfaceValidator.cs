/*
 * Validates an object by finding, for each interface its runtime type implements, a registered
 * IValidator of that interface in the IoC container and concatenating the results of every
 * validator it finds.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Elnolin.InversionOfControl;

namespace Elnolin.Validation
{
	[Obsolete]
	public class InterfaceValidator : IValidator
	{
		public List<ValidationResult> Validate(object data)
		{
			List<ValidationResult> results = new List<ValidationResult>();
			// Null input yields an empty list, not an error.
			if (data == null)
			{
				return results;
			}

			foreach (var typeInterface in data.GetType().GetTypeInfo().ImplementedInterfaces)
			{
				var fullValidatorType = typeof(IValidator<>).MakeGenericType(typeInterface);

				if (IoC.Current.IsRegistered(fullValidatorType))
				{
					var validator = (IValidator)IoC.Current.Get(fullValidatorType);

					results.AddRange(validator.Validate(data));
				}
			}

			return results;
		}
	}
}
