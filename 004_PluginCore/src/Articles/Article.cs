namespace Articles
{
    using System.IO;

    /// <summary>
    /// An article of a newsgroup; a post of many articles is a <see cref="MultipartArticle"/>.
    /// </summary>
    public abstract class Article
    {
        public abstract bool IsComplete();

        public abstract bool IsMultipart();

        public abstract int CountParts();

        public abstract Article GetPart(int number);

        public abstract void Serialize(BinaryWriter w);

        public abstract void Deserialize(BinaryReader r, int version);

        public abstract void SerializeClear();
    }

    /// <summary>
    /// What the reader knows of an article.
    /// </summary>
    public enum ArticleStatus
    {
        None,
        New,
        Seen,
        FilegroupSeen,
        Downloaded
    }
}
