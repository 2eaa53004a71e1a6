/*
 * Adds a property name to an error description and creates the list on first use.
 */
using System.Collections.Generic;

namespace Elnolin.ErrorDescriptions
{
    public static class ErrorDescriptionExtensions
    {
        public static void AddProperty(this ErrorDescription errorDescription, string propertyName)
        {
            // Null or empty names are dropped silently, so Properties stays as it was and may
            // still be null.
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            if (errorDescription.Properties == null)
            {
                errorDescription.Properties = new List<string>();
            }

            errorDescription.Properties.Add(propertyName);
        }
    }
}
