/*
 * Reads an NZB XML document from a stream and turns each file element into an NzbFile with its
 * attributes, newsgroups and segments. All the work happens in the constructor: it loads the XML,
 * then ProcessNzbData walks the root's children and passes each file element to the static
 * helpers, which write straight into the NzbFile being built. NzbLoaded is true only if at least
 * one file was found.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Usenet.Nzb
{
    [Serializable]
    public class NzbParser
    {
        private readonly XmlDocument xmlDocument;

        public NzbParser(Stream nzbStream)
        {
            NzbLoaded = false;

            // Returning here leaves NzbFiles null and NzbLoaded false, so callers should check
            // NzbLoaded before reading NzbFiles.
            if (nzbStream == null || nzbStream.Length <= 0)
            {
                return;
            }

            // Malformed XML raises XmlException, which is swallowed here, so a bad document shows
            // up only as NzbLoaded being false.
            try
            {
                // With no resolver set, Load does not fetch any external DTDs or entities that the
                // document names.
                var document = new XmlDocument { XmlResolver = null };
                document.Load(nzbStream);
                xmlDocument = document;
                ProcessNzbData();
            }
            catch (XmlException)
            {
            }
        }

        public List<INzbFile> NzbFiles { get; private set; }

        public bool NzbLoaded { get; private set; }

        /// <summary>
        /// Parse the attributes of the file node in the NZB file for subject, date, and poster.
        /// </summary>
        /// <param name="fileNode">The file node being parsed.</param>
        private static void ParseNzbFileAttributes(XmlNode fileNode, NzbFile nzbFile)
        {
            // When attributes are missing, the constructor defaults stay in place: an empty
            // subject and poster, and the current time as the date.
            if (fileNode.Attributes == null || fileNode.Attributes.Count == 0)
            {
                return;
            }

            if (fileNode.Attributes["subject"] != null)
            {
                nzbFile.Subject = fileNode.Attributes["subject"].InnerText;
            }
            if (fileNode.Attributes["poster"] != null)
            {
                nzbFile.Poster = fileNode.Attributes["poster"].InnerText;
            }
            double seconds;
            // The date is read as seconds since the Unix epoch in invariant culture, so a value
            // like 1,234.5 is accepted; text that cannot be parsed keeps the current time.
            if (fileNode.Attributes["date"] != null && double.TryParse(fileNode.Attributes["date"].InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out seconds))
            {
                nzbFile.Date = new DateTime(1970, 1, 1).AddSeconds(seconds);
            }
        }

        private static void ParseNzbSegments(XmlNode fileChild, NzbFile nzbFile)
        {
            foreach (XmlNode node in fileChild.ChildNodes)
            {
                if (node.Name != "segment")
                {
                    continue;
                }

                var newSeg = new NzbSegment();
                long bytes;

                // A missing or non-numeric bytes attribute leaves ByteSize at 0, which later fails
                // the segment's validity check.
                if (node.Attributes != null && (node.Attributes["bytes"] != null && long.TryParse(node.Attributes["bytes"].InnerText, out bytes)))
                {
                    newSeg.ByteSize = bytes;
                }

                if (node.Attributes != null && (node.Attributes["number"] != null))
                {
                    int number = 0;
                    if (int.TryParse(node.Attributes["number"].InnerText, out number))
                    {
                        newSeg.SegmentNumber = number;
                    }
                }

                newSeg.MessageId = node.InnerText;

                // Segments are deduplicated by number, keeping only the first one seen; segments
                // without a usable number all count as number 0, so only the first of them
                // survives.
                if (nzbFile.Segments.Find(x => x.SegmentNumber == newSeg.SegmentNumber) == null)
                {
                    nzbFile.Segments.Add(newSeg);
                }
            }
        }

        private static void ParseNzbGroups(XmlNode fileChild, NzbFile nzbFile)
        {
            foreach (XmlNode node in fileChild.ChildNodes)
            {
                if (node.Name == "group")
                {
                    string grpName = node.InnerText;

                    // Names are compared with exact, case-sensitive equality, so two names that
                    // differ only in case are both kept.
                    if (!nzbFile.Newsgroups.Any(group => group.NewsgroupName == grpName))
                    {
                        nzbFile.Newsgroups.Add(new Newsgroup { NewsgroupName = grpName });
                    }
                }
            }
        }

        private void ProcessNzbData()
        {
            NzbLoaded = false;
            XmlElement root = xmlDocument.DocumentElement;

            if (root == null)
            {
                return;
            }

            NzbFiles = new List<INzbFile>();

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name != "file")
                {
                    continue;
                }

                var nzbFile = new NzbFile { Segments = new List<INzbSegment>(), Newsgroups = new List<Newsgroup>() };

                // Attributes of 'file' element.
                ParseNzbFileAttributes(node, nzbFile);

                foreach (XmlNode fileChild in node.ChildNodes)
                {
                    // Element names are matched exactly, so children other than groups and
                    // segments are ignored.
                    switch (fileChild.Name)
                    {
                        case "groups":
                            // Contains 'group' elements for newsgroups
                            ParseNzbGroups(fileChild, nzbFile);
                            break;
                        case "segments":
                            // Contains 'segment' elements for articles
                            ParseNzbSegments(fileChild, nzbFile);
                            break;
                    }
                }

                // Every file element is added, even one with no segments or groups; callers can
                // filter the list with IsValid.
                NzbFiles.Add(nzbFile);
            }

            if (NzbFiles.Count != 0)
            {
                NzbLoaded = true;
            }
        }
    }
}
