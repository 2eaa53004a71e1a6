/*
 * Marks a property as required under an error code; the attribute creates its own
 * RequiredValidator, passes it to the base, and its two flags read and write that validator's
 * settings directly.
 */
using System;

namespace Elnolin.Validation.DataAnnotations
{
	[Obsolete]
    public class RequiredAttribute : ErrorCodeValidationAttribute
    {
        public RequiredAttribute(int errorCodeId, string tag = null)
            : base(new RequiredValidator(), errorCodeId, tag)
        {
        }

        /// <summary>
        /// The cast relies on Validator returning the RequiredValidator this constructor passed to
        /// the base.
        /// </summary>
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
