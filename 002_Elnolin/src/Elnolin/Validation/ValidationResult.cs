/*
 * Pairs an error code with the names of the properties it concerns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elnolin.Validation
{
	[Obsolete]
	public class ValidationResult
    {
        public ValidationResult(ErrorCode errorCode, params string[] properties)
        {
            ErrorCode = errorCode;
            // The params array is copied into a list, so a call with no names gives an empty list.
            this.Properties = properties.ToList();
        }

        public ErrorCode ErrorCode { get; private set; }
        public List<string> Properties { get; private set; }
    }
}
