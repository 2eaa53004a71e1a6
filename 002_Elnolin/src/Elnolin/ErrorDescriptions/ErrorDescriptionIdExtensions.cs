/*
 * Joins error id segments with a single slash between them.
 */
namespace Elnolin.ErrorDescriptions
{
    public static class ErrorDescriptionIdExtensions
    {
        public static string AppendErrorDescriptionIdFragment(this string errorDescriptionId, string fragment)
        {
            if (errorDescriptionId == null)
            {
                errorDescriptionId = string.Empty;
            }

            if (string.IsNullOrEmpty(fragment))
            {
                return errorDescriptionId;
            }

            // For example, "user" plus "name" gives "user/name", "user/" plus "name" also gives
            // "user/name", and "" plus "name" gives "name" with no leading slash.
            if (errorDescriptionId != string.Empty && !errorDescriptionId.EndsWith("/"))
            {
                errorDescriptionId += "/";
            }

            return errorDescriptionId + fragment;
        }
    }
}
