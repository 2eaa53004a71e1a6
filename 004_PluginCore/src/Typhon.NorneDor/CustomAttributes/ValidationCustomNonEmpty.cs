/*
 * Rejects null, and also rejects empty strings or values equal to their type's default when the
 * matching Allow flag is switched off.
 */
using System;
namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationCustomNonEmpty : ValidationBaseAttribute
    {
        public bool AllowEmptyStrings { get; set; } = true;
        public bool AllowDefaultStructValues { get; set; } = true;

        public override bool IsValid(object value)
        {
            if (value == null)
                return false;

            // With both flags left at true, any non-null value passes; for example, 0 fails only
            // when AllowDefaultStructValues is false.
            return value is string ? AllowEmptyStrings || ((string)value).Length > 0 : AllowDefaultStructValues || !value.Equals(value.GetType().GetDefault());
        }
    }
}
