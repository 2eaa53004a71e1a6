/*
 * Breaks free text into a set of distinct, normalised search words. Tables built once in the
 * static constructor drive the steps. Ignored characters and any character with code 8192 or above
 * become spaces, and whitespace runs collapse to single spaces. Each token then has tabled
 * characters replaced by their target text, is lower-cased, loses leading and trailing periods and
 * commas, is filtered by MinWordLength and is cut to 255 characters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Elnolin.TextSearch
{
    public partial class TextToWordsSplitter
    {
        /// <summary>
        /// The key is a single character, but the value is text that may be longer, such as "SS",
        /// so a word can grow during substitution.
        /// </summary>
        private static Dictionary<char, string> _substituteCharacters;
        /// <summary>
        /// These act as word separators, because each one is replaced by a space before splitting.
        /// </summary>
        private static HashSet<Char> _ignoredCharacters;
        /// <summary>
        /// These are stripped only from word ends, so "3.5" keeps its dot while "end." becomes
        /// "end".
        /// </summary>
        private static char[] _trimChars;

        /// <summary>
        /// Runs once before first use. The tables are shared by all instances and are only read
        /// afterwards.
        /// </summary>
        static TextToWordsSplitter()
        {
            InitializeSubstituteChars();
            InitializeIgnoredChars();
            InitializeTrimChars();
        }

        public TextToWordsSplitter()
        {
            // Because empty and whitespace words are already dropped, any value of 1 or less
            // admits every remaining word.
            MinWordLength = 1;
        }

        public int MinWordLength { get; set; }

        private static void InitializeSubstituteChars()
        {
            _substituteCharacters = new Dictionary<char, string>();
            // The indexer overwrites, so a code listed again in a later call takes the later
            // target. Target case does not matter, since the whole word is lower-cased after
            // substitution.
            AddSubstituteChar("A", 192, 193, 194, 195, 197, 224, 225, 226, 227, 229, 256, 257);
            AddSubstituteChar("A", 258, 259, 260, 261, 461, 462, 506, 507, 7840, 7841);
            AddSubstituteChar("A", 7842, 7843, 7844, 7845, 7846, 7847, 7848, 7849, 7850);
            AddSubstituteChar("A", 7851, 7852, 7853, 7854, 7855, 7856, 7857, 7858, 7859);
            AddSubstituteChar("A", 7860, 7861, 7862, 7863);
            AddSubstituteChar("Ä", 196, 198, 228, 230, 508, 509);
            AddSubstituteChar("C", 199, 231, 262, 263, 264, 265, 266, 267, 268, 269);
            AddSubstituteChar("D", 208, 240, 270, 271, 272, 273);
            AddSubstituteChar("E", 200, 201, 202, 203, 232, 233, 234, 235, 274, 275, 276, 277);
            AddSubstituteChar("E", 278, 279, 280, 281, 282, 283, 399, 601);
            AddSubstituteChar("E", 7864, 7865, 7866, 7867, 7868, 7869, 7870, 7872, 7873);
            AddSubstituteChar("E", 7874, 7875, 7876, 7877, 7878, 7879);
            AddSubstituteChar("f", 402);
            AddSubstituteChar("G", 284, 285, 286, 287, 288, 289, 290, 291);
            AddSubstituteChar("H", 292, 293, 294, 295);
            AddSubstituteChar("I", 204, 205, 206, 207, 236, 237, 238, 239, 296, 297, 298, 299);
            AddSubstituteChar("I", 300, 301, 302, 303, 304, 305, 463, 464);
            AddSubstituteChar("I", 7880, 7881, 7882, 7883);
            AddSubstituteChar("J", 306, 307);
            AddSubstituteChar("J", 308, 309);
            AddSubstituteChar("K", 310, 311, 312);
            AddSubstituteChar("L", 313, 314, 315, 316, 317, 318, 319, 320, 321, 322);
            AddSubstituteChar("N", 209, 241, 323, 324, 325, 326, 327);
            AddSubstituteChar("O", 210, 211, 212, 213, 216, 242, 243, 244, 245, 248, 416, 417);
            AddSubstituteChar("O", 465, 466, 510, 511, 7884, 7886, 7887, 7888, 7889);
            AddSubstituteChar("O", 7890, 7891, 7892, 7893, 7894, 7895, 7896, 7897, 7898);
            AddSubstituteChar("O", 7899, 7900, 7901, 7902, 7903, 7904, 7905, 7906, 7907);
            AddSubstituteChar("Ö", 214, 246, 339);
            AddSubstituteChar("Þ", 222, 254);
            AddSubstituteChar("S", 348, 349, 350, 351, 352, 353, 383);
            AddSubstituteChar("SS", 223);
            AddSubstituteChar("T", 354, 355, 356, 357, 358, 359);
            AddSubstituteChar("U", 217, 218, 219, 249, 250, 251, 360, 361, 362, 363, 364);
            AddSubstituteChar("U", 365, 366, 367, 368, 369, 370, 371, 431, 432, 467, 468);
            AddSubstituteChar("U", 469, 470, 471, 472, 473, 474, 475, 476, 7908, 7909);
            AddSubstituteChar("U", 7910, 7911, 7912, 7913, 7914, 7915, 7916, 7917, 7918, 7919);
            AddSubstituteChar("U", 7920, 7921);
            AddSubstituteChar("Ü", 220, 252);
            AddSubstituteChar("W", 372, 373, 7808, 7809, 7810, 7811, 7812, 7813);
            AddSubstituteChar("Y", 221, 253, 255, 374, 375, 376, 7922, 7923, 7924, 7925, 7926);
            AddSubstituteChar("Y", 7927, 7928, 7929);
            AddSubstituteChar("Z", 377, 378, 379, 380, 381, 382);
        }

        /// <summary>
        /// Each int is cast to char and used as a key.
        /// </summary>
        private static void AddSubstituteChar(string targetText, params int[] sourceChar)
        {
            for (int i = 0; i < sourceChar.Length; i++)
            {
                _substituteCharacters[(char)sourceChar[i]] = targetText;
            }
        }

        private static void InitializeIgnoredChars()
        {
            _ignoredCharacters = new HashSet<char>();
            // '.' and ',' are not in this set; they survive splitting and are trimmed only at word
            // ends. Characters not listed here, such as the apostrophe, stay inside words.
            _ignoredCharacters.Add('(');
            _ignoredCharacters.Add(')');
            _ignoredCharacters.Add('[');
            _ignoredCharacters.Add(']');
            _ignoredCharacters.Add('{');
            _ignoredCharacters.Add('}');
            _ignoredCharacters.Add('/');
            _ignoredCharacters.Add('?');
            _ignoredCharacters.Add('!');
            _ignoredCharacters.Add('"');
            _ignoredCharacters.Add('§');
            _ignoredCharacters.Add('%');
            _ignoredCharacters.Add('&');
            _ignoredCharacters.Add('\\');
            _ignoredCharacters.Add('=');
            _ignoredCharacters.Add('~');
            _ignoredCharacters.Add('^');
            _ignoredCharacters.Add(';');
            _ignoredCharacters.Add(':');
            _ignoredCharacters.Add('<');
            _ignoredCharacters.Add('>');
            _ignoredCharacters.Add('|');
            _ignoredCharacters.Add('-');
            _ignoredCharacters.Add('_');
            _ignoredCharacters.Add('+');
            _ignoredCharacters.Add('*');
            _ignoredCharacters.Add('@');
            _ignoredCharacters.Add('€');
            _ignoredCharacters.Add('²');
            _ignoredCharacters.Add('³');
            _ignoredCharacters.Add('°');
            _ignoredCharacters.Add('ـ');
            _ignoredCharacters.Add('�');
        }

        private static void InitializeTrimChars()
        {
            _trimChars = new char[] { '.', ',' };
        }

        /// <summary>
        /// Null, empty or whitespace text yields an empty set, never null.
        /// </summary>
        public HashSet<string> SplitIntoWords(string text)
        {
            HashSet<string> words = new HashSet<string>();
            if (string.IsNullOrWhiteSpace(text)) return words;

            // Ignored characters are replaced before the whitespace collapse, so "a-b" becomes "a
            // b" and then two words.
            text = GetTextWithoutIgnoredChar(text);

            // \s also matches tabs and newlines. After trimming and collapsing, splitting on a
            // single space yields one token per word.
            text = Regex.Replace(text.Trim(), "\\s+", " ");

            string[] wordsArray = text.Split(' ');
            for (int i = 0; i < wordsArray.Length; i++)
            {
                if (wordsArray[i] != string.Empty)
                {
                    // Substitution runs before lower-casing, so upper-case targets end up
                    // lower-case. ToLower uses the current culture.
                    string word = GetSubstituteWord(wordsArray[i]).ToLower();
                    // Trimming happens after substitution. For example, "Hello," becomes "hello,"
                    // and then "hello", while "..." becomes empty and is dropped below.
                    word = word.Trim(_trimChars);

                    // The length check uses the word after substitution and trimming, so an
                    // expanding substitution can lift a short word over MinWordLength.
                    if (!string.IsNullOrWhiteSpace(word) && word.Length >= MinWordLength)
                    {
                        if (word.Length > 255)
                        {
                            // Words sharing the same first 255 characters collapse into one set
                            // entry.
                            word = word.Substring(0, 255);
                        }
                        if (!words.Contains(word))
                        {
                            words.Add(word);
                        }
                    }
                }
            }
            return words;
        }

        private string GetSubstituteWord(string word)
        {
            char[] chars = word.ToCharArray();
            // The extra capacity leaves room for targets longer than one character.
            StringBuilder sb = new StringBuilder(chars.Length + 10);

            for (int i = 0; i < chars.Length; i++)
            {
                char ch = chars[i];
                if (_substituteCharacters.ContainsKey(ch))
                {
                    sb.Append(_substituteCharacters[ch]);
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        private string GetTextWithoutIgnoredChar(string word)
        {
            char[] chars = word.ToCharArray();
            StringBuilder sb = new StringBuilder(chars.Length);

            foreach (var ch in chars)
            {
                // Any character at or above code 8192 splits words at that point, just like an
                // ignored character.
                if (_ignoredCharacters.Contains(ch) || ch >= 8192)
                {
                    sb.Append(' ');
                }
                else if (ch == 223)
                {
                    // Character 223 is expanded here, before tokenising.
                    sb.Append("SS");
                }
                else
                {
                    sb.Append(ch);
                }
            }

            return sb.ToString();
        }
    }
}
