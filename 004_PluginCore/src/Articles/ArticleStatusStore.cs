/*
 * Keeps a status record for each message ID (primary status, secondary status and last-modified
 * time) in memory, and persists the records to a binary file in the given directory. The
 * constructor loads any existing file. Set, ClearFilegroupSeenFlag and Delete each write or remove
 * the file and then raise StatusChanged. Get with create adds an entry only in memory until the
 * next save. Before every write, the dictionary is trimmed to MaxEntries by dropping the entries
 * with the oldest LastModified. The most recently constructed store is exposed through the static
 * Instance.
 */
namespace Articles
{
    using System;

    using System.Collections.Generic;

    using System.IO;

    using System.Linq;


    public class ArticleStatusStore
    {

        private const string FileName = "ArticleStatus.dat";

        /// <summary>
        /// Upper bound applied by CheckCleanup on each save; loading or Get with create can push
        /// the count above it until the next save.
        /// </summary>
        private const int MaxEntries = 100000;

        /// <summary>
        /// Holds the last store constructed; it is typed as object and cast back in Instance.
        /// </summary>
        private static object instance;

        private Dictionary<string, StatusEntry> statuses = new Dictionary<string, StatusEntry>();

        private readonly string filePath;

        private readonly bool createBackup;

        public ArticleStatusStore(string directoryPath, bool createBackup)
        {
            this.filePath = Path.Combine(directoryPath, FileName);
            this.createBackup = createBackup;
            if (File.Exists(this.filePath))
            {
                using (var r = new BinaryReader(File.OpenRead(this.filePath)))
                {
                    // The file begins with the version int written by Save, which is read here and
                    // passed on before Deserialize reads the entries.
                    this.Deserialize(r, r.ReadInt32());
                }
            }

            instance = this;
        }

        public static ArticleStatusStore Instance
        {
            get
            {
                // Null until a store has been constructed.
                return instance as ArticleStatusStore;
            }
        }

        /// <summary>
        /// Raised when a status was set or cleared.
        /// </summary>
        public event EventHandler StatusChanged;

        public StatusEntry Get(string messageId, bool create)
        {
            // Without create, a missing ID returns null; a created entry is neither saved nor
            // announced until a later Set or other save.
            if (!this.statuses.TryGetValue(messageId, out var status) && create)
            {
                status = new StatusEntry { LastModified = DateTime.Now };
                this.statuses[messageId] = status;
            }

            return status;
        }

        public void Set(string messageId, StatusEntry status)
        {
            // The caller's entry is stamped and stored by reference, so later changes to that
            // object also change what the store holds.
            status.LastModified = DateTime.Now;
            this.statuses[messageId] = status;
            this.Save();
            this.SendEvent();
        }

        public void ClearFilegroupSeenFlag()
        {
            foreach (var status in this.statuses.Values.Where(x => x.SecondaryStatus == ArticleStatus.FilegroupSeen))
            {
                status.SecondaryStatus = ArticleStatus.None;
            }

            this.Save();
            this.SendEvent();
        }

        public void Delete()
        {
            // Memory is cleared first so the store stays empty once both the current file and the
            // .bak file are gone.
            this.SerializeClear();
            File.Delete(this.filePath);
            File.Delete(this.filePath + ".bak");
            this.SendEvent();
        }

        private void Save()
        {
            this.CheckCleanup();
            Directory.CreateDirectory(Path.GetDirectoryName(this.filePath));
            // The previous file is copied over any existing .bak before being overwritten, so the
            // backup holds the state from before this save.
            if (this.createBackup && File.Exists(this.filePath))
            {
                File.Copy(this.filePath, this.filePath + ".bak", true);
            }

            // File.Create truncates an existing file; the layout is the version int followed by
            // the block from Serialize.
            using (var w = new BinaryWriter(File.Create(this.filePath)))
            {
                w.Write(this.SerializeVersion());
                this.Serialize(w);
            }
        }

        private void SendEvent()
        {
            this.StatusChanged?.Invoke(this, EventArgs.Empty);
        }

        private void CheckCleanup()
        {
            if (this.statuses.Count <= MaxEntries)
            {
                return;
            }

            var oldest = this.statuses.Select(x => new CleanupEntry(x.Key, x.Value)).ToList();
            oldest.Sort();
            // Sorted oldest LastModified first, so this removes only the surplus oldest entries;
            // for example, 100003 entries drop the three oldest.
            foreach (var entry in oldest.Take(this.statuses.Count - MaxEntries))
            {
                this.statuses.Remove((string)entry.MessageId);
            }
        }

        public void Serialize(BinaryWriter w)
        {
            // For each entry, writes the ID string, both statuses as ints and LastModified via
            // ToBinary, after the entry count.
            w.Write(this.statuses.Count);
            foreach (var status in this.statuses)
            {
                w.Write(status.Key);
                w.Write((int)status.Value.PrimaryStatus);
                w.Write((int)status.Value.SecondaryStatus);
                w.Write(status.Value.LastModified.ToBinary());
            }
        }

        public void Deserialize(BinaryReader r, int version)
        {
            this.SerializeClear();
            // Reads the count, then that many entries with fields in Serialize's order; a repeated
            // ID keeps the last one read.
            for (var count = r.ReadInt32(); count > 0; count--)
            {
                this.statuses[r.ReadString()] = new StatusEntry
                {
                    PrimaryStatus = (ArticleStatus)r.ReadInt32(),
                    SecondaryStatus = (ArticleStatus)r.ReadInt32(),
                    LastModified = DateTime.FromBinary(r.ReadInt64())
                };
            }
        }

        public int SerializeVersion()
        {
            return 1;
        }

        public void SerializeClear()
        {
            this.statuses.Clear();
        }

        private class CleanupEntry : IComparable
        {

            public object Age;

            public object MessageId;

            public CleanupEntry(string messageId, StatusEntry status)
            {
                // Age is an offset from the current time minus the LastModified ticks, so an
                // earlier LastModified gives a larger Age.
                this.Age = new TimeSpan(
                    (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Ticks - status.LastModified.Ticks);
                this.MessageId = messageId;
            }

            /// <inheritdoc />
            public int CompareTo(object obj)
            {
                // Compares the other entry's Age against this one's, which sorts in descending
                // Age, that is, oldest entry first.
                return ((TimeSpan)((CleanupEntry)obj).Age).CompareTo((TimeSpan)this.Age);
            }
        }

        public class StatusEntry
        {

            public ArticleStatus PrimaryStatus;

            public ArticleStatus SecondaryStatus;

            /// <summary>
            /// Kept in memory only; Serialize does not write it, so it is lost on reload.
            /// </summary>
            public object Tag;

            public DateTime LastModified;
        }
    }
}
