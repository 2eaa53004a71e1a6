using System.Collections.Generic;
using System.Linq;

namespace Norviren.Typhon.NorneDor.Nntp
{
    /// <summary>
    /// The header lines of an article ("Name: value"), a header may occur more than once.
    /// </summary>
    public class ArticleHeader : IArticleHeaders, IArticleHeaderBuilder
    {
        private readonly Dictionary<string, List<string>> headers = new Dictionary<string, List<string>>(System.StringComparer.OrdinalIgnoreCase);

        public IEnumerable<string> HeaderKeys => headers.Keys.ToList();

        public IList<string> this[string headerKey] => headers.TryGetValue(headerKey, out var values) ? values : new List<string>();

        /// <summary>
        /// The header lines ("Name: value"), as XmlSerializer writes and reads them.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Header")]
        public string[] Lines
        {
            get => headers.SelectMany(x => x.Value.Select(value => x.Key + ": " + value)).ToArray();
            set { foreach (var line in value) AddHeader(line); }
        }

        public void AddHeader(string headerAndValue)
        {
            var separator = headerAndValue.IndexOf(':');
            AddHeader(headerAndValue.Substring(0, separator), headerAndValue.Substring(separator + 1));
        }

        public void AddHeader(string header, string value)
        {
            if (!headers.TryGetValue(header.Trim(), out var values))
            {
                headers[header.Trim()] = values = new List<string>();
            }

            values.Add(value.Trim());
        }
    }

    /// <summary>
    /// What the server tells of an article it holds (the reply to STAT).
    /// </summary>
    public class ArticleStatistics
    {
    }
}
