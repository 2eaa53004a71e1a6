/*
 * Declares read access to article headers plus builders that add header and body lines.
 */
using System.Collections.Generic;

namespace Norviren.Typhon.NorneDor.Nntp
{
    public interface IArticleHeaders
    {
        IEnumerable<string> HeaderKeys { get; }

        /// <summary>
        /// The indexer returns a list, so one header key can map to several values.
        /// </summary>
        IList<string> this[string headerKey] { get; }
    }

    public interface IArticleHeaderBuilder
    {
        void AddHeader(string headerAndValue);

        void AddHeader(string header, string value);
    }

    public interface IArticleBodyBuilder
    {
        void AddText(string line);
    }
}
