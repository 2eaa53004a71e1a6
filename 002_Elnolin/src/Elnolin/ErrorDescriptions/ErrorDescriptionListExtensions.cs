/*
 * Throws an ErrorDescriptionException carrying every given description, but only when the sequence
 * is non-empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace Elnolin.ErrorDescriptions
{
    public static class ErrorDescriptionListExtensions
    {
        public static void ThrowOnExistingErrorDescriptions(this IEnumerable<ErrorDescription> errorDescriptions)
        {
            // The sequence is materialized here so that a lazy sequence is enumerated only once
            // for both the count and the copy.
            var errorDescriptionList = errorDescriptions.ToList();
            if (errorDescriptionList.Count > 0)
            {
                var exception = new ErrorDescriptionException();
                exception.ErrorDescriptions.AddRange(errorDescriptionList);
                throw exception;
            }
        }
    }
}
