/*
 * Base for property validators: Validate reads the property named by ContextProperty from the
 * given object, asks the subclass's IsValid about its value, and returns one ValidateResult with
 * ErrorCode, the value and PropertyName on failure, otherwise an empty list.
 */
using System.Collections.Generic;

namespace Typhon.NorneDor.CustomAttributes
{
    public abstract class ValidationBaseAttribute : PropertyContextAttribute, IValidation
    {
        public abstract bool IsValid(object value);

        public ErrorCode ErrorCode { get; set; }

        public List<ValidateResult> Validate(object data)
        {
            List<ValidateResult> list = new List<ValidateResult>();

            // GetProperty returns null when ContextProperty names no public property of data's
            // runtime type, so GetValue then throws.
            object v = data.GetType().GetProperty(ContextProperty).GetValue(data, null);

            if (!this.IsValid(v))
            {
                list.Add(new ValidateResult(ErrorCode, v, PropertyName));
            }

            return list;
        }
    }
}
