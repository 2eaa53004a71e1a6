/*
 * Exception that carries a list of validation results; no message is passed to the base Exception.
 */
using System;
using System.Collections.Generic;

namespace Typhon.Neutron.Validation
{
	public class ValidationException : Exception
	{
		public ValidationException(List<ValidationResult> validationResults)
		{
			ValidationResults = validationResults;
		}

		public List<ValidationResult> ValidationResults { get; private set; }
	}
}
