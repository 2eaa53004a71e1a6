using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Usenet;
using Usenet.Nzb;

namespace Norviren.Typhon.Plugins.Zalrador.Services.Nntp
{
    /// <summary>
    ///     Nzb Parser. Every Nzb file has an Xml Dtd and this class will
    ///     parse those files.
    /// </summary>
    /// <example>
    ///     <code>
    /// // Create a new Nzb Parser with the nzb file stream, and loop
    /// // through the nzb file to check some items.
    /// NzbParser parser = new NzbParser(nzbFileStream);
    /// foreach (NzbFile nzbFile in parser.NzbFiles)
    /// {
    ///      Console.WriteLine("The subject is {0}.", nzbFile.Subject);
    ///      Console.WriteLine("The poster is {0}.", nzbFile.Poster);
    ///      Console.WriteLine("There are {0} segments.", nzbFile.Segments.Count);
    ///      Console.WriteLine("There are {0} newsgroups.", nzbFile.Newsgroups.Count);
    ///      foreach (NzbSegment nzbSegment in nzbFile.Segments)
    ///      {
    ///          Console.WriteLine("Item {0} is {1} bytes.", 
    ///             nzbSegment.SegmentNumber, nzbSegment.ByteSize);
    ///      }
    /// }
    /// </code>
    /// </example>
    [Serializable]
    public class NzbParser
    {
        private readonly object _syncObject = new object();
        private List<INzbFile> _nzbFiles;
        private bool _nzbLoaded = false;

        /// <summary>
        ///     Initializes a new instance of the <see cref="NzbParser" /> class.
        /// </summary>
        /// <param name="nzbStream">The nzb stream to parse.</param>
        public NzbParser(Stream nzbStream) {
            lock (this._syncObject)
            {
                try
                {
                    // Load the XML document
                    var nzbData = new XmlDocument();
                    nzbData.XmlResolver = null;
                    nzbData.Load(nzbStream);
                    // Load the nzb
                    this.NzbFiles = new List<INzbFile>();
                    XmlNode nzbChild;
                    nzbChild = nzbData.DocumentElement;
                    // Loop through determining file and group
                    foreach (XmlNode fileNode in nzbChild.ChildNodes)
                    {
                        if (fileNode.Name != "file")
                            continue;
                        // Parse the file attributes
                        var nzbFile = new NzbFile();
                        ParseNzbFileAttributes(fileNode, nzbFile);

                        // Parse the segments and the groups
                        foreach (XmlNode fileChild in fileNode.ChildNodes)
                        { 
                            if (fileChild.Name == "groups")
                            {
                                // Get the groups
                                ParseNzbGroups(fileChild, nzbFile);
                            }
                            else if (fileChild.Name == "segments")
                            {
                                // Get the file's segment values
                                ParseNzbSegments(fileChild, nzbFile);
                            }
                        }

                        this.NzbFiles.Add(nzbFile);
                    }
                    ProcessNzbData();
                    // Set the loaded flag to true if the nzb file was
                    // successfully loaded.
                    this.NzbLoaded = true;
                }
                catch (Exception ex)
                {
                    var message = "Invalid NZB file.";
                    var exception = new Exception(message, ex);
                    throw exception;
                }
            }
        }

        /// <summary>
        ///     Gets the nzb files in the nzb document.
        /// </summary>
        /// <value>
        ///     The nzb files.
        /// </value>
        public List<INzbFile> NzbFiles
        {
            get { return this._nzbFiles; }
            private set { this._nzbFiles = value; }
        }

        /// <summary>
        ///     Gets a value indicating whether the nzb was loaded successfully.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [NZB loaded]; otherwise, <c>false</c>.
        /// </value>
        public bool NzbLoaded
        {
            get { return this._nzbLoaded; }
            private set { this._nzbLoaded = value; }
        }

        /// <summary>
        ///     Parses the file attributes of the NZB file.
        /// </summary>
        /// <param name="def">The def.</param>
        /// <param name="nzbFile">The nzb file.</param>
        private static void ParseNzbFileAttributes(XmlNode def, NzbFile nzbFile)
        {
            nzbFile.Poster = def.Attributes.GetNamedItem("poster").Value;
            var temp = Convert.ToDouble(def.Attributes.GetNamedItem("date").Value, CultureInfo.InvariantCulture);
            if (temp < 0)
                temp = 0;
            var ts = new TimeSpan((long)(temp * 10000000));
            nzbFile.Date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Add(ts);
            nzbFile.Subject = def.Attributes.GetNamedItem("subject").Value.Replace("\"", "");
            var bytes = def.Attributes.GetNamedItem("bytes");
            nzbFile.ExpectedSize = bytes != null ? Convert.ToInt64(bytes.Value) : 0;
            var parts = def.Attributes.GetNamedItem("parts");
            nzbFile.ExpectedSegments = parts != null ? Convert.ToInt32(parts.Value) : 0;
            nzbFile.ExpectedComplete = false;
        }

        /// <summary>
        ///     Parses the nzb segments of the NZB file.
        /// </summary>
        /// <param name="fileChild">The file child.</param>
        /// <param name="nzbFile">The nzb file.</param>
        private static void ParseNzbSegments(XmlNode fileChild, NzbFile nzbFile)
        {
            foreach (XmlNode segmentNode in fileChild.ChildNodes)
            {
                if (segmentNode.Name != "segment")
                    continue;

                var newSeg = new NzbSegment
                {
                    MessageId = segmentNode.InnerText
                };
                var number = segmentNode.Attributes.GetNamedItem("number");
                if (number != null)
                    newSeg.SegmentNumber = Convert.ToInt32(number.Value);
                var bytes = segmentNode.Attributes.GetNamedItem("bytes");
                newSeg.ByteSize = bytes != null ? Convert.ToInt64(bytes.Value) : 0;

                nzbFile.Segments.Add(newSeg);
            }
        }

        /// <summary>
        ///     Parses the NZB groups.
        /// </summary>
        /// <param name="fileChild">The file child.</param>
        /// <param name="nzbFile">The nzb file.</param>
        private static void ParseNzbGroups(XmlNode fileChild, NzbFile nzbFile)
        {
            foreach (XmlNode groupNode in fileChild.ChildNodes)
            {
                if (groupNode.Name != "group")
                    continue;

                var newGroup = new Newsgroup
                {
                    NewsgroupName = groupNode.InnerText
                };

                nzbFile.Newsgroups.Add(newGroup);
            }
        }

        /// <summary>
        ///     Process any reformat any segment names with strange characters
        ///     and replace the name / size of the file as required.
        /// </summary>
        private void ProcessNzbData()
        {
            // Skip checking and cleanup, we're just after the rar files / nfo
            // in most cases - no real point for us.
            return;
        }
    }
}
