/*
 * Holds one article header with a numeric ID as a plain mutable record whose two public properties
 * map to named XML elements; the static availability and support checks always return true, and
 * both Initialize overloads do nothing.
 */
namespace NewsgroupReading {
    public class ArticleHeaderEntry {
        private long articleHeaderId;
        private Norviren.Typhon.NorneDor.Nntp.ArticleHeader
            articleHeaderCollection;

        [System.Xml.Serialization.XmlElement("ArticleHeaderID")]
        public long ArticleHeaderID {
            get { return articleHeaderId; }
            set { articleHeaderId = value; }
        }

        [System.Xml.Serialization.XmlElement("ArticleHeaderCollection")]
        public Norviren.Typhon.NorneDor.Nntp.ArticleHeader ArticleHeaderCollection {
            get { return articleHeaderCollection; }
            set { articleHeaderCollection = value; }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create an instance before
        /// it assigns the element values to the properties.
        /// </summary>
        public ArticleHeaderEntry() { }

        internal static bool IsAvailable() {
            return true;
        }

        internal static bool IsSupported() {
            return true;
        }

        internal static void Initialize() { }

        internal static void Initialize(object state) { }
    }
}
