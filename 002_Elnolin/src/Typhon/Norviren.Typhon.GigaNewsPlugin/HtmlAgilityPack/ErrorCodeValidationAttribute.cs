using System;

namespace Elnolin.Validation.DataAnnotations
{
	[Obsolete]
    public class RequiredAttribute : ErrorCodeValidationAttribute
    {
        protected RequiredValidator RequiredValidator => (RequiredValidator)Validator;

        public bool AllowEmptyStrings
        {
            get { return RequiredValidator.AllowEmptyStrings; }
            set { RequiredValidator.AllowEmptyStrings = value; }
        }

        public bool AllowDefaultStructValues
        {
            get { return RequiredValidator.AllowDefaultStructValues; }
            set { RequiredValidator.AllowDefaultStructValues = value; }
        }
    }
}
