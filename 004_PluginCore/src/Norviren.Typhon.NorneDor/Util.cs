namespace Norviren.Typhon.NorneDor
{
    public static class Util
    {
        /// <summary>
        /// The characters that separate the words of a Usenet subject.
        /// </summary>
        public static readonly char[] CommonPunctuation =
        {
            ' ', '\t', '.', ',', ';', ':', '!', '?', '-', '_', '(', ')', '[', ']', '{', '}', '<', '>',
            '"', '/', '\\', '|', '+', '*', '#', '~', '=', '&', '@'
        };
    }

    public static class Convert
    {
        /// <summary>
        /// A character that is kept inside a word, as in "don't".
        /// </summary>
        public const char EscapeCharacter = '\'';
    }
}
