/*
 * Attribute that holds an IValidator and passes Validate straight to it. The public constructors
 * build that validator from a Type: they check that the type lists IValidator among its
 * interfaces, create it, and, when an error code id is given and the instance is an
 * IErrorCodeValidator, give it a new ErrorCode. The protected constructors let subclasses pass in
 * a validator that already exists.
 */
namespace Elnolin.Validation.DataAnnotations
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using Elnolin.Extension;

	[Obsolete]
	public class ErrorCodeValidationAttribute : System.Attribute, IValidator
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public ErrorCodeValidationAttribute(Type validatorType)
		{
			if (validatorType == null)
			{
				throw new ArgumentNullException("validatorType");
			}
			if (validatorType.GetTypeInfo().ImplementedInterfaces.All(x => x != typeof(IValidator)))
			{
				throw new ArgumentException(String.Format("ValidatorType \"{0}\" does not inherit \"{1}\"", validatorType.FullName, typeof(IValidator).FullName));
			}
			this.Validator = (IValidator)validatorType.CreateInstance();
		}

		public ErrorCodeValidationAttribute(Type validatorType, Int32 errorCodeId, String tag = null)
			: this(validatorType)
		{
			// If the created validator is not an IErrorCodeValidator, the id and tag are ignored
			// without any error.
			var errorCodeValidator = (this.Validator as IErrorCodeValidator);
			if (errorCodeValidator != null)
			{
				errorCodeValidator.ErrorCode = new ErrorCode(errorCodeId, tag);
			}
		}

		protected ErrorCodeValidationAttribute(IErrorCodeValidator validator, Int32 errorCodeId, String tag = null)
		{
			validator.ErrorCode = new ErrorCode(errorCodeId, tag);
			this.Validator = validator;
		}

		protected ErrorCodeValidationAttribute(IValidator validator)
		{
			this.Validator = validator;
		}

		internal IValidator Validator { get; set; }
		
		public List<ValidationResult> Validate(object data)
		{
			return this.Validator.Validate(data);
		}
	}
}
