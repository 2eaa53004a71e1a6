/*
 * Builds the error description for a null property by extending the caller's id with the property
 * name.
 */
using System.Collections.Generic;
using Elnolin.ErrorDescriptions;

namespace Elnolin.ErrorDescriptions
{
    public static class NullReferenceErrorDescriptionProvider
    {
        public static ErrorDescription CreateErrorDescription(string propertyName, string errorDescriptionId)
        {
            // With id "order" and property "Customer", the id string is "order/Customer"; scope
            // and user message keep the constructor defaults.
            return new ErrorDescription
            {
                Id = errorDescriptionId.AppendErrorDescriptionIdFragment(propertyName),
                DeveloperMessage = string.Format("The value of '{0}' must not be null.", propertyName),
                Properties = new List<string>{propertyName}
            };
        }
    }
}
