/*
 * Turns a subject string into a display title by passing it to StringUtil.ConvertToNiceTitle,
 * whose result Convert returns unchanged. The class keeps no instance state, so one instance can
 * serve many callers. A static constructor fills the Stop word array once, the first time the type
 * is used.
 */
using System.Collections.Generic;

namespace TextProcessing
{
    public class TextNormalizer
    {
        /// <summary>
        /// Readonly, so it can only be assigned in the static constructor, which runs before any
        /// member of the type is first used.
        /// </summary>
        private static readonly string[] Stop;

        /// <summary>
        /// Gives the same output for the same input because the class has no instance fields and
        /// the work is done by the static ConvertToNiceTitle.
        /// </summary>
        public string Convert(string subject)
        {
            return Norviren.Typhon.NorneDor.StringUtil.ConvertToNiceTitle(subject);
        }

        private static bool IsStopWord(string word)
        {
            return true;
        }

        private static List<string> Tokenize(string subject)
        {
            return null;
        }

        private static bool IsWordChar(char ch)
        {
            return true;
        }

        private static List<string> TokenizeWords(string str)
        {
            return null;
        }
        static TextNormalizer()
        {
            // Every entry is lowercase. The list mixes single letters such as k, h and m, file
            // extensions such as zip, rar and nfo, and words such as please and repost.
            Stop = new[]
                {
                    "attn",
                    "req",
                    "request",
                    "re",
                    "repost",
                    "fill",
                    "fills",
                    "full",
                    "yenc",
                    "vol",
                    "par",
                    "pars",
                    "cd",
                    "tia",
                    "file",
                    "files",
                    "post",
                    "please",
                    "pls",
                    "requested",
                    "fullpost",
                    "mp",
                    "txt",
                    "pdf",
                    "zip",
                    "rar",
                    "jpg",
                    "jpeg",
                    "gif",
                    "html",
                    "exe",
                    "rp",
                    "np",
                    "part",
                    "track",
                    "complete",
                    "rtf",
                    "htm",
                    "nfo",
                    "plz",
                    "all",
                    "ebook",
                    "mbytes",
                    "mbyte",
                    "unabridged",
                    "rip",
                    "kbps",
                    "abridged",
                    "unabr",
                    "thx",
                    "mono",
                    "size",
                    "reg",
                    "divx",
                    "powerposter",
                    "abr",
                    "kbs",
                    "khz",
                    "bitrate",
                    "dvdrip",
                    "xvid",
                    "svcd",
                    "bytes",
                    "audiobooks",
                    "irc",
                    "myrip",
                    "unab",
                    "nmr",
                    "lit",
                    "doc",
                    "ver",
                    "kbytes",
                    "nzb",
                    "vbr",
                    "stereo",
                    "dvd",
                    "posted",
                    "poster",
                    "day",
                    "of",
                    "k",
                    "h",
                    "per",
                    "m",
                    "u",
                    "x",
                    "p",
                    "v",
                    "seg",
                    "for"
                };
        }
    }
}
