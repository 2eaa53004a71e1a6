/*
 * WPF validation rule that rejects a null or empty password with the localized AccountDataEmpty
 * message and accepts any other text, including whitespace.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using Norviren.Typhon.GigaNewsPlugin.Properties;

namespace Norviren.Typhon.GigaNewsPlugin.Validation
{
    public class PasswordValidation : ValidationRule
    {
        public override ValidationResult Validate(Object value, CultureInfo cultureInfo)
        {
            // The direct cast throws if the value is not a string, while null passes through to
            // the emptiness check.
            string password = (string) value;

            if (string.IsNullOrEmpty(password))
            {
                return new ValidationResult(false, Resources.AccountDataEmpty);
            }

            return new ValidationResult(true, null);
        }
    }
}
