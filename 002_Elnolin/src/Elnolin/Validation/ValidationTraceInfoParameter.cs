/*
 * Holds one traced parameter; its name and value are fixed at construction, while the validator
 * name, its results and the ignored flag are set later through public setters.
 */
using System;
using System.Collections.Generic;

namespace Elnolin.Validation
{
	[Obsolete]
	public class ValidationTraceInfoParameter
    {
        public ValidationTraceInfoParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
        public string Validator { get; set; }
        public List<ValidationResult> ValidationResults { get; set; }
        public bool Ignored { get; set; }
    }
}
