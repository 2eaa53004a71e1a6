/*
 * Exception that carries the validation results that caused it.
 */
using System;
using System.Collections.Generic;

namespace Elnolin.Validation
{
	[Obsolete]
    public class ValidationException : Exception
    {
        public ValidationException(List<ValidationResult> validationResults)
        {
            // A null list is rejected, so ValidationResults is never null on a constructed
            // exception.
            if (validationResults == null)
            {
                throw new ArgumentNullException("validationResults");
            }
            this.ValidationResults = validationResults;
        }

        public List<ValidationResult> ValidationResults { get; private set; }
    }
}
