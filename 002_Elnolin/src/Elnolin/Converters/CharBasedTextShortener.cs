using System;

namespace Elnolin.Converters
{
    /// <summary>
    /// String shortener that replaces the last characters by a placeholder.
    /// </summary>
    public class CharBasedTextShortener : ITextShortener
    {
        /// <inheritdoc />
        public string Shorten(string text, int level)
        {
            if (text == null || text.Length <= 2 || level == 0) return text;
            // Each level drops one more char before the ellipsis, keeping at least one: "abcdef"
            // at level 1 gives "abcd…", at level 4 "a…".
            return text.Substring(0, Math.Max(1, text.Length - level - 1)) + "…";
        }

        /// <inheritdoc />
        public int GetMaxLevel(string text)
        {
            // The highest level leaves one char: length 6 allows level 4.
            return text == null ? 0 : Math.Max(0, text.Length - 2);
        }
    }
}
