using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Usenet.Nzb;
using Xunit;

namespace Typhon.Tests.Nzb
{
    public class NzbParserTests
    {
        internal const string TwoFiles = @"<?xml version=""1.0"" encoding=""iso-8859-1"" ?>
<!DOCTYPE nzb PUBLIC ""-//newzBin//DTD NZB 1.1//EN"" ""http://www.newzbin.com/DTD/nzb/nzb-1.1.dtd"">
<nzb xmlns=""http://www.newzbin.com/DTD/2003/nzb"">
 <file poster=""Joe &lt;joe@example.com&gt;"" date=""1071674882.5"" subject=""Here's your file!  abc-mr2a.r01 (1/2)"">
  <groups>
   <group>alt.binaries.newzbin</group>
   <group>alt.binaries.mojo</group>
  </groups>
  <segments>
   <!-- first part -->
   <segment bytes=""102394"" number=""1"">123456789abcdef@news.example.com</segment>
   <segment bytes=""4501"" number=""2"">987654321fedcba@news.example.com</segment>
  </segments>
 </file>
 <file poster=""Ann"" date=""1071674890"" subject=""second.nfo (1/1)"">
  <groups><group>alt.binaries.mojo</group></groups>
  <segments><segment bytes=""300"" number=""1"">nfo@news.example.com</segment></segments>
 </file>
</nzb>";

        internal static Stream ToStream(string text) => new MemoryStream(Encoding.UTF8.GetBytes(text));

        [Fact]
        public void ParsesFilesSegmentsAndGroups()
        {
            var parser = new NzbParser(ToStream(TwoFiles));

            Assert.True(parser.NzbLoaded);
            Assert.Equal(2, parser.NzbFiles.Count);
            var first = parser.NzbFiles[0];
            Assert.Equal("Here's your file!  abc-mr2a.r01 (1/2)", first.Subject);
            Assert.Equal("Joe <joe@example.com>", first.Poster);
            Assert.Equal(new DateTime(2003, 12, 17, 15, 28, 2, 500), first.Date);
            Assert.Equal(new[] { 1, 2 }, first.Segments.Select(s => s.SegmentNumber));
            Assert.Equal(new long[] { 102394, 4501 }, first.Segments.Select(s => s.ByteSize));
            Assert.Equal("987654321fedcba@news.example.com", first.Segments[1].MessageId);
            Assert.Equal(new[] { "alt.binaries.newzbin", "alt.binaries.mojo" }, first.Newsgroups.Select(g => g.NewsgroupName));
            Assert.Equal(2, first.TotalSegments);
            Assert.Equal(106895, first.TotalBytes);
            Assert.True(first.IsValid);
            Assert.Equal("second.nfo (1/1)", parser.NzbFiles[1].Subject);
            Assert.Equal(300, parser.NzbFiles[1].TotalBytes);

            var undated = new NzbParser(ToStream(TwoFiles.Replace("1071674890", "soon")));
            Assert.True(undated.NzbLoaded);
            Assert.Equal("second.nfo (1/1)", undated.NzbFiles[1].Subject);
        }

        [Fact]
        public void DateIsReadTheSameUnderACommaCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(2003, new NzbParser(ToStream(TwoFiles)).NzbFiles[0].Date.Year);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("this is not xml")]
        public void NothingLoadsFromEmptyOrNonXml(string text)
        {
            Assert.False(new NzbParser(ToStream(text)).NzbLoaded);
        }

        [Fact]
        public void FileIsInvalidWithoutGroupsOrWithABadSegment()
        {
            var file = new NzbFile { Segments = { new NzbSegment { SegmentNumber = 1, ByteSize = 10, MessageId = "a@b" } } };
            Assert.False(file.IsValid);

            file.Newsgroups.Add(new Usenet.Newsgroup { NewsgroupName = "alt.test" });
            Assert.True(file.IsValid);

            file.Segments.Add(new NzbSegment { SegmentNumber = 2, ByteSize = 10 });
            Assert.False(file.IsValid);
        }
    }
}
