/*
 * Declares a disposable NNTP connection that reports its state, timeout and id, selects a
 * newsgroup, and retrieves article headers, bodies and statistics. It also defines a three-level
 * connection priority.
 */
using System;
using System.Collections.Generic;
using Usenet;
using Norviren.Typhon.NorneDor.Groups;
using Norviren.Typhon.NorneDor.Nntp;

namespace Norviren.Typhon.NorneDor.Connections
{
    public interface INntpConnection : IDisposable
    {
        bool IsConnected { get; }

        bool PostingAllowed { get; }

        int ConnectionTimeout { get; set; }

        string Id { get; }

        void SelectNewsgroup(Newsgroup newsgroup);

        /// <summary>
        /// A numeric article id in NNTP is a number within the selected group, while the string
        /// overloads take a message id.
        /// </summary>
        ArticleHeader RetrieveArticleHeader(long articleId);

        ArticleHeader RetrieveArticleHeader(string messageId);

        List<string> RetrieveArticleBody(long articleId);

        List<string> RetrieveArticleBody(string messageId);

        GroupInfo GetCurrentGroup();

        ArticleStatistics RetrieveStatistics(string messageId);

        void Close();
    }

    /// <summary>
    /// Declared in order Low, Normal, High, so their underlying values are 0, 1 and 2.
    /// </summary>
    public enum ConnectionPriority
    {
        Low,
        Normal,
        High
    }
}
