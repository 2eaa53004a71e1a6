using System.Collections.Generic;
using System.Linq;
using Elnolin.Validation;

namespace Typhon.Neutron.Validation
{
	/// <summary>
	/// An object that can be validated.
	/// </summary>
	public interface IValidatable
	{
	}

	/// <summary>
	/// An object that keeps the results of its own validation.
	/// </summary>
	public interface IDirectValidatable : IValidatable
	{
		List<ValidationResult> ValidationResults { get; }
	}

	/// <summary>
	/// Base of the validators that walk an object by its validation attributes, nested objects and list items.
	/// </summary>
	public abstract class ValidatorBase
	{
		private readonly ValidateByErrorCodeValidationAttributesValidator attributesValidator = new ValidateByErrorCodeValidationAttributesValidator();

		protected void RecurseValidate(object data, List<ValidationResult> results)
		{
			foreach (var result in attributesValidator.Validate(data))
			{
				results.Add(result.ErrorCode, result.Properties.ToArray());
			}
		}
	}
}
