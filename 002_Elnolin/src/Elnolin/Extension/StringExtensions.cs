using System.Runtime.CompilerServices;

namespace Elnolin.Extension {
    public static class StringExtensions {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Left(this string text, int length, bool replaceNullWithEmptyString = false) {
            if (text == null) {
                return replaceNullWithEmptyString == true ? string.Empty : null;
            }

            return text.Length <= length ? text : text.Substring(0, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Right(this string text, int length, bool replaceNullWithEmptyString = false) {
            if (text == null) {
                return replaceNullWithEmptyString == true ? string.Empty : null;
            }

            return text.Length <= length ? text : text.Substring(text.Length - length);
        }
    }
}
