/*
 * Records the source of a validation, whether StopOnValidationError was requested, and details for
 * each parameter.
 */
using System;
using System.Collections.Generic;

namespace Elnolin.Validation
{
	[Obsolete]
	public class ValidationTraceInfo
    {
        public ValidationTraceInfo(string source, bool stopOnValidationError)
        {
            Source = source;
            // The parameter list starts empty and cannot be replaced from outside, so callers add
            // entries to it instead.
            ParameterInfo = new List<ValidationTraceInfoParameter>();
            StopOnValidationError = stopOnValidationError;
        }

        public bool StopOnValidationError { get; private set; }
        public string Source { get; private set; }
        public List<ValidationTraceInfoParameter> ParameterInfo { get; private set; }
    }
}
