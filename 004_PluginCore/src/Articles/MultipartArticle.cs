/*
 * Represents an article assembled from numbered parts, each itself an Article, stored by part
 * number. Completeness is judged by comparing the number of parts with the highest number added.
 * Parts are persisted in number order together with their runtime type names, so Deserialize can
 * recreate each part's own type and let it read its own data.
 */
namespace Articles
{
    using System;

    using System.Collections.Generic;

    using System.Linq;

    using System.IO;


    /// <inheritdoc />
    public class MultipartArticle : Article
    {
        private readonly Dictionary<int, Article> partsByNumber = new Dictionary<int, Article>();

        private object primaryInfo;

        private object secondaryInfo;

        private int maxPartNumber;

        /// <inheritdoc />
        public override bool IsComplete()
        {
            // Assumes numbering from 1 without gaps: parts 1, 2 and 3 give a count of 3 equal to
            // the max of 3 and are complete, while parts 1 and 3 give 2 against 3 and are not;
            // with no parts the max is 0 and the result is false.
            return maxPartNumber > 0 && partsByNumber.Count == maxPartNumber;
        }

        /// <inheritdoc />
        public override bool IsMultipart()
        {
            return true;
        }

        /// <inheritdoc />
        public override int CountParts()
        {
            return partsByNumber.Count;
        }

        /// <inheritdoc />
        public override Article GetPart(int number)
        {
            partsByNumber.TryGetValue(number, out var part);
            return part;
        }

        public Article GetFirstPart()
        {
            // Returns the part with the lowest number, not the first one added.
            return partsByNumber.Count == 0 ? null : partsByNumber[partsByNumber.Keys.Min()];
        }

        public void Add(Article article, int number)
        {
            // A repeated number replaces the earlier part without changing the count, and the max
            // only grows until SerializeClear resets it.
            partsByNumber[number] = article;
            maxPartNumber = Math.Max(maxPartNumber, number);
        }

        /// <inheritdoc />
        public override void Serialize(BinaryWriter w)
        {
            w.Write(partsByNumber.Count);
            foreach (var part in partsByNumber.OrderBy(x => x.Key))
            {
                w.Write(part.Key);
                // The assembly-qualified name lets Deserialize recreate the exact part type.
                w.Write(part.Value.GetType().AssemblyQualifiedName);
                part.Value.Serialize(w);
            }
        }

        /// <inheritdoc />
        public override void Deserialize(BinaryReader r, int version)
        {
            SerializeClear();
            for (var count = r.ReadInt32(); count > 0; count--)
            {
                var number = r.ReadInt32();
                // Each part type needs a public parameterless constructor; an unresolvable type
                // name throws because throwOnError is true.
                var part = (Article)Activator.CreateInstance(Type.GetType(r.ReadString(), true));
                part.Deserialize(r, version);
                // Going through Add rebuilds maxPartNumber from the stored numbers.
                Add(part, number);
            }
        }

        /// <inheritdoc />
        public override void SerializeClear()
        {
            partsByNumber.Clear();
            maxPartNumber = 0;
        }
    }
}
