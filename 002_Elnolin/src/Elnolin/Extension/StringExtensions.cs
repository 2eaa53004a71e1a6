
/*
 * Null-tolerant helpers that return at most length characters from the start or the end of a
 * string.
 */
namespace Elnolin.Extension {
    public static class StringExtensions {
        public static string Left(this string text, int length, bool replaceNullWithEmptyString = false) {
            if (text == null) {
                return replaceNullWithEmptyString == true ? string.Empty : null;
            }

            // Strings no longer than length come back unchanged. Null stays null unless
            // replaceNullWithEmptyString is set.
            return text.Length <= length ? text : text.Substring(0, length);
        }

        public static string Right(this string text, int length, bool replaceNullWithEmptyString = false) {
            if (text == null) {
                return replaceNullWithEmptyString == true ? string.Empty : null;
            }

            // Example: "abcdef".Right(2) takes Substring(4), giving "ef".
            return text.Length <= length ? text : text.Substring(text.Length - length);
        }
    }
}
