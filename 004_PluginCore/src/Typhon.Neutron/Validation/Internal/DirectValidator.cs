/*
 * Collects validation results for an object by asking the IoC container for an IValidator<T> for
 * each interface the given type implements. Interfaces with no registered validator are skipped,
 * and each result's error code and property names are copied into a new list through the
 * ValidationHelper.Add extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Elnolin.InversionOfControl;
using Elnolin.Validation;
using JetBrains.Annotations;
using ValidationResult = Typhon.Neutron.Validation.ValidationResult;

namespace Typhon.Neutron.Validation.Internal
{
	public class DirectValidator : BaseValidator
	{
		protected RequiredValidator RequiredValidator => null;

		public bool AllowEmptyStrings { get; set; } = true;

		public bool AllowDefaultStructValues { get; set; } = true;

		public DirectValidator() : base(new Validator("data", false))
		{
		}

		/// <summary>
		/// Validates the object with the validators registered for each interface of its type.
		/// </summary>
		public List<ValidationResult> ValidateObject(object data, Validator info, Type type)
		{
			var results = new List<ValidationResult>();
			// Only interfaces are looked up; the class itself and its base classes get no
			// validator lookup.
			foreach (var typeInterface in type.GetTypeInfo().ImplementedInterfaces)
			{
				var validatorType = typeof(IValidator<>).MakeGenericType(typeInterface);
				if (!IoC.Current.IsRegistered(validatorType))
				{
					continue;
				}

				foreach (var result in ((IValidator)IoC.Current.Get(validatorType)).Validate(data))
				{
					results.Add(result.ErrorCode, result.Properties.ToArray());
				}
			}

			return results;
		}
	}
}
