/*
 * Turns a subject line into a cleaned title by splitting it on Util.CommonPunctuation and cutting
 * each trimmed piece into lowercase words. Stop words, words under three characters and words with
 * any digit are dropped, and the rest are joined with single spaces in their original order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norviren.Typhon.NorneDor
{
    public class StringUtil
    {
        static StringUtil()
        {
            // Entries are lowercase because words are lowered before IsStopWord compares them.
            var stopWords = new[]
            {
                "attn", "req", "request", "re", "repost", "fill", "fills", "full", "yenc", "vol", "par", "pars", "cd", "tia", "file", "files", "post", "please", "pls", "requested",
                "fullpost", "mp", "txt", "pdf", "zip", "rar", "jpg", "jpeg", "gif", "html", "exe", "rp", "np", "part", "track", "complete", "rtf", "htm", "nfo", "plz",
                "all", "ebook", "mbytes", "mbyte", "unabridged", "rip", "kbps", "abridged", "unabr", "thx", "mono", "size", "reg", "divx", "powerposter", "abr", "kbs", "khz", "bitrate", "dvdrip",
                "xvid", "svcd", "bytes", "audiobooks", "irc", "myrip", "unab", "nmr", "lit", "doc", "ver", "kbytes", "nzb", "vbr", "stereo", "dvd", "posted", "poster", "day", "of",
                "k", "h", "per", "m", "u", "x", "p", "v", "seg", "for"
            };
            ms_stopWords = stopWords;
        }

        public static string ConvertToNiceTitle(string subject)
        {
            // For example "Req Great Novel vol 12" gives "great novel": "req" and "vol" are stop
            // words and "12" is too short.
            return string.Join(" ", Tokenize(subject).ToArray());
        }

        private static readonly string[] ms_stopWords;

        private static bool IsStopWord(string word)
        {
            // Exact, case-sensitive linear match against the array.
            return Array.Exists(ms_stopWords, stop => stop == word);
        }

        private static List<string> Tokenize(string subject)
        {
            var words = new List<string>();
            foreach (var str in subject.Split(Util.CommonPunctuation))
            {
                var tokenized = TokenizeWords(str.Trim());
                words.AddRange(tokenized);
            }

            // Discard very short "words" that are probably part of numbers / serial numbers
            words = words.FindAll((String word) => { return word.Length > 2; });

            // Drops words such as "x264" or "part2".
            words.RemoveAll((String word) =>
            {
                return word.Any((Char c) => { return Char.IsDigit(c); });
            });

            return words;
        }

        private static bool IsWordChar(char ch)
        {
            return (Char.IsLetterOrDigit(ch) || ch == Convert.EscapeCharacter);
        }

        private static List<string> TokenizeWords(string str)
        {
            var words = new List<string>();
			// i runs one past the end so the last word is flushed at i == str.Length without extra
			// code after the loop.
			for (int i = 0, start = 0; i <= str.Length; i++)
            {
				// A non-word character followed by '.' and then a non-alphanumeric character is
				// not a boundary, so start is kept and the word runs on through it.
				if (i < str.Length && !IsWordChar(str[i]) && i + 1 < str.Length && str[i + 1] == '.' && i + 2 < str.Length && !char.IsLetterOrDigit(str[i + 2]))
					continue;
				
                if (i == str.Length || !IsWordChar(str[i]))
                {
                    int length = i - start;
                    if (length > 0)
                    {
                        string word = str.Substring(start, length).ToLower();
            			if (!IsStopWord(word))
            				words.Add(word);
                    }
                    // Consecutive separators give zero-length spans, which the length check skips.
                    start = (i + 1);
                }
            }
            return words;
        }
    }
}
