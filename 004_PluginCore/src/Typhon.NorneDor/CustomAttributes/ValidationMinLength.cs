/*
 * Passes only non-null strings of at least one character; any non-string value fails regardless of
 * its content.
 */
using Humanizer;
using Typhon.NorneDor;
namespace Typhon.NorneDor.CustomAttributes
{
    public class ValidationMinLength : ValidationBaseAttribute
    {
        public override bool IsValid(object value)
        {
            var text = value as string;

            return text != null && text.Length > 0;
        }
    }
}
