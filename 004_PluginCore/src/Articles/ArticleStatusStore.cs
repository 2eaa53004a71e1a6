namespace Articles
{
    using System;

    using System.Collections.Generic;

    using System.IO;


    public class ArticleStatusStore
    {

        private static object instance;

        private Dictionary<string, StatusEntry> statuses;

        public ArticleStatusStore(string directoryPath, bool createBackup)
        {
        }

        public static ArticleStatusStore Instance
        {
            get
            {
                return null;
            }
        }

        public StatusEntry Get(string messageId, bool create)
        {
            return null;
        }

        public void Set(string messageId, StatusEntry status)
        {
        }

        public void ClearFilegroupSeenFlag()
        {
        }

        public void Delete()
        {
        }

        private void Save()
        {
        }

        private void SendEvent()
        {
        }

        private void CheckCleanup()
        {
        }

        public void Serialize(BinaryWriter w)
        {
        }

        public void Deserialize(BinaryReader r, int version)
        {
        }

        public int SerializeVersion()
        {
            return 0;
        }

        public void SerializeClear()
        {
        }

        private class CleanupEntry : IComparable
        {

            public object Age;

            public object MessageId;

            public CleanupEntry(string messageId, StatusEntry status)
            {
                this.Age = new TimeSpan(
                    (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Ticks - status.LastModified.Ticks);
                this.MessageId = messageId;
            }

            /// <inheritdoc />
            public int CompareTo(object obj)
            {
                return 0;
            }
        }

        public class StatusEntry
        {

            public ADFLEPHGPKHEPDCOGBJOJLMNJADNHPLHDMAN PrimaryStatus;

            public ADFLEPHGPKHEPDCOGBJOJLMNJADNHPLHDMAN SecondaryStatus;

            public object Tag;

            public DateTime LastModified;
        }
    }
}
