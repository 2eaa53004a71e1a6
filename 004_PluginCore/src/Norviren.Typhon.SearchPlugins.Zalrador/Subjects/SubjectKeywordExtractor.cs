/*
 * Turns a subject line into a title by passing the whole string to StringUtil.ConvertToNiceTitle.
 * It also keeps a fixed list of lowercase noise words for subject text.
 */
using System.Collections.Generic;
using Norviren.Typhon.NorneDor;

namespace Norviren.Typhon.SearchPlugins.Zalrador.Subjects
{
    public class SubjectKeywordExtractor
    {
        /// <summary>
        /// Posting terms, file extensions, media and encoding terms, and single letters, all
        /// lowercase. The field is static, so one array serves every instance.
        /// </summary>
        private static readonly string[] StopWords =
        {
            "attn", "req", "request", "re", "repost", "fill", "fills", "full", "yenc", "vol",
            "par", "pars", "cd", "tia", "file", "files", "post", "please", "pls", "requested",
            "fullpost", "mp", "txt", "pdf", "zip", "rar", "jpg", "jpeg", "gif", "html",
            "exe", "rp", "np", "part", "track", "complete", "rtf", "htm", "nfo", "plz",
            "all", "ebook", "mbytes", "mbyte", "unabridged", "rip", "kbps", "abridged", "unabr", "thx",
            "mono", "size", "reg", "divx", "powerposter", "abr", "kbs", "khz", "bitrate", "dvdrip",
            "xvid", "svcd", "bytes", "audiobooks", "irc", "myrip", "unab", "nmr", "lit", "doc",
            "ver", "kbytes", "nzb", "vbr", "stereo", "dvd", "posted", "poster", "day", "of",
            "k", "h", "per", "m", "u", "x", "p", "v", "seg", "for"
        };

        public SubjectKeywordExtractor() { }

        /// <summary>
        /// The subject is passed through in a single call, and no tokenizing or stop-word filtering
        /// happens here first.
        /// </summary>
        public string Convert(string subject) { return StringUtil.ConvertToNiceTitle(subject); }

        private static bool IsStopWord(string word) { return true; }

        private static List<string> Tokenize(string subject) { return default; }

        private static bool IsWordChar(char ch) { return true; }

        private static List<string> TokenizeWords(string str) { return default; }
    }
}
