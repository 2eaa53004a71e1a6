using JetBrains.Annotations;
using System.Collections.Generic;
using ValidationError = Elnolin.Validation.ErrorCode;

namespace Typhon.Neutron.Validation
{
	public class ValidationResult
	{
		private ValidationError _errorCode;

		/// <summary>
		/// Initializes a new instance using an error code and a list of property names.
		/// </summary>
		public ValidationResult(ValidationError errorCode, params string[] properties) 
		{
			Properties = new List<string>(properties);
			ErrorCode = errorCode;
		}

		/// <summary>
		/// The error code.
		/// </summary>
		public ValidationError ErrorCode { get; private set; }

		/// <summary>
		/// The properties
		/// </summary>
		public List<string> Properties { get; private set; }
	}
}
