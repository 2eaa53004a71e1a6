namespace NewsgroupReading {
    public class ArticleHeaderEntry {
        private long articleHeaderId;
        private Norviren.Typhon.NorneDor.Nntp.ArticleHeader
            articleHeaderCollection;

        [System.Xml.Serialization.XmlElement("ArticleHeaderID")]
        public long ArticleHeaderID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return articleHeaderId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { articleHeaderId = value; }
        }

        [System.Xml.Serialization.XmlElement("ArticleHeaderCollection")]
        public Norviren.Typhon.NorneDor.Nntp.ArticleHeader ArticleHeaderCollection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return articleHeaderCollection; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { articleHeaderCollection = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ArticleHeaderEntry() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAvailable() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSupported() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize(object state) { }
    }
}
