using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using Elnolin;
using Elnolin.Collections;
using Elnolin.Converters;
using Elnolin.Extension;
using Elnolin.IO;
using Elnolin.TextSearch;
using Xunit;

namespace Typhon.Tests.Elnolin
{
    public class CollectionsAndTextTests
    {
        [Fact]
        public void ResultOptionsSortAndPageAList()
        {
            var sorting = new NameSorting();
            var list = new List<string> { "b", "d", "a", "c" };
            var options = new ResultOptions { SortDescriptions = new List<SortDescription> { new SortDescription("NAME", SortDirection.Descending) }, Skip = 1, Take = 2 };
            Assert.Equal(new[] { "c", "b" }, list.ApplyResultOptions(options, sorting, sorting));

            Assert.Equal(new[] { "a", "b" }, list.ApplyResultOptions(new ResultOptions { Take = 2 }, sorting, sorting));
            Assert.Same(list, list.ApplyResultOptions(new ResultOptions(), sorting, sorting));
            Assert.Equal(new[] { "d", "c" }, list.AsQueryable().ApplyResultOptions(new ResultOptions { SortDescriptions = options.SortDescriptions, Take = 2 }, sorting));
        }

        [Fact]
        public void ObservableCollectionRangesRaiseOneChangeEach()
        {
            var collection = new global::Elnolin.Collections.ObservableCollection<int>();
            var changes = new List<NotifyCollectionChangedEventArgs>();
            collection.CollectionChanged += (s, e) => changes.Add(e);

            collection.AddRange(new[] { 3, 1, 2 });
            collection.RemoveRange(new[] { 1, 9 });
            collection.AddRange(new int[0]);
            collection.Sort(x => x, SortDirection.Descending);

            Assert.Equal(new[] { 3, 2 }, collection);
            Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove, NotifyCollectionChangedAction.Reset }, changes.Select(x => x.Action));
            Assert.Equal(3, changes[0].NewItems.Count);
        }

        [Fact]
        public void ByteSizeParsesAndFormats()
        {
            Assert.True(ByteSize.TryParse("140 kb", out var kilo));
            Assert.Equal(140 * 1024, kilo.Size);
            Assert.Equal(1572864, ((ByteSize)"1.5MB").Size);
            Assert.Equal(500, ((ByteSize)"500").Size);
            Assert.False(ByteSize.TryParse("lots", out _));
            Assert.Throws<FormatException>(() => (ByteSize)"lots");

            Assert.Equal("500.0 B", new ByteSize(500).ToString());
            Assert.Equal("1.5 KB", new ByteSize(1536).ToString(CultureInfo.InvariantCulture, 2, false));
            Assert.Equal("3.00 GB", new ByteSize(3L * ByteSize.GigaByteFactor).ToString(CultureInfo.InvariantCulture, 2, true));
            Assert.Equal("2 TB", new ByteSize(2L * ByteSize.TeraByteFactor).ToString(CultureInfo.InvariantCulture, 0, true));
        }

        [Fact]
        public void TextHelpersShortenSplitAndCompare()
        {
            var chars = new CharBasedTextShortener();
            Assert.Equal("abc…", chars.Shorten("abcdef", 2));
            Assert.Equal(4, chars.GetMaxLevel("abcdef"));

            var points = new PointBasedTextShortener();
            Assert.Equal("N.Typhon.GigaNewsPlugin", points.Shorten("Norviren.Typhon.GigaNewsPlugin", 1));
            Assert.Equal("N.T.GigaNewsPlugin", points.Shorten("Norviren.Typhon.GigaNewsPlugin", 2));
            Assert.Equal("N.T.GigaNewsPl…", points.Shorten("Norviren.Typhon.GigaNewsPlugin", 5));
            Assert.Equal(15, points.GetMaxLevel("Norviren.Typhon.GigaNewsPlugin"));
            Assert.Equal("a.d.e…", points.Shorten("abc.d.e", points.GetMaxLevel("abc.d.e")));

            var splitter = new TextToWordsSplitter { MinWordLength = 2 };
            Assert.Equal(new[] { "hello", "world", "it's" }, splitter.SplitIntoWords("Hello, (World)! a hello - it's."));
            Assert.Equal(new[] { "cafe", "senor" }, splitter.SplitIntoWords("Café cafe CAFÉ Señor SENOR"));
            Assert.Equal(new[] { "one", "two", "three" }, splitter.SplitIntoWords("one\ttwo\nthree"));

            var key = new LowerCaseString("Title");
            Assert.Equal("title", (string)key);
            Assert.True(key == "TITLE");
            Assert.True(new Dictionary<LowerCaseString, int> { { "Size", 1 } }.ContainsKey("SIZE"));
            Assert.True(key.CompareTo("size") > 0);
            Assert.Null((string)(LowerCaseString)null);

            var date = new DateTime(2001, 9, 9, 1, 46, 40, DateTimeKind.Utc);
            Assert.Equal(1000000000, UnixEpocTime.ToUnixTimeStamp(date));
            Assert.Equal(date, UnixEpocTime.ToDateTime(1000000000));
            Assert.True(UnixEpocTime.TryParseTimeStamp("1000000000", out var parsed));
            Assert.Equal(date, parsed);
            Assert.False(UnixEpocTime.TryParseTimeStamp("soon", out _));
            Assert.False(UnixEpocTime.TryParseTimeStamp("1000000000000000", out _));
        }

        [Fact]
        public void ExtensionsReportInnerExceptionsOnceFilterByValuesAndDispatchInTheBackground()
        {
            var aggregate = new AggregateException(new InvalidOperationException("first"), new ArgumentException("second"));
            var lines = new Exception("outer", aggregate).GetMessageIncludingAllInnerExceptions().Split('\n');
            Assert.Equal(3, lines.Length);
            Assert.Single(lines, x => x.Contains("first"));

            var numbers = Enumerable.Range(0, 300).AsQueryable();
            Assert.Equal(new[] { 3, 5 }, numbers.WhereIn(x => x, new[] { 5, 3 }));
            Assert.Equal(150, numbers.WhereIn(x => x, Enumerable.Range(100, 150).ToArray()).Count());
            Assert.Throws<InvalidOperationException>(() => numbers.WhereIn(x => x, new int[0]));

            var ran = new ManualResetEventSlim();
            new DefaultDispatcher().BeginInvoke(ran.Set);
            Assert.True(ran.Wait(TimeSpan.FromSeconds(5)));
        }

        private class NameSorting : IListComparisons<string>, ISortPropertyDescription<string>
        {
            public List<SortDescription> DefaultSortDescriptions => new List<SortDescription> { new SortDescription("name", SortDirection.Ascending) };

            public Dictionary<LowerCaseString, Comparison<string>> ListSortComparisons =>
                new Dictionary<LowerCaseString, Comparison<string>> { { "name", string.CompareOrdinal } };

            public Dictionary<LowerCaseString, Expression<Func<string, object>>> OrderByKeySelectors =>
                new Dictionary<LowerCaseString, Expression<Func<string, object>>> { { "name", x => x } };
        }
    }
}
