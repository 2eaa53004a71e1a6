using System;
using System.Collections.Generic;
using System.Linq;
using Converters;
using Radio;
using TextProcessing;
using TitleNormalization;
using Xunit;
using SortDirection = Elnolin.Collections.SortDirection;

namespace Typhon.Tests.Source
{
    public class SourceTests
    {
        [Fact]
        public void Normalizers_give_the_title_of_StringUtil()
        {
            const string subject = "Re: The.Matrix.1999.720p.x264-OK (Reloaded) [rar] - nice post 01/12";
            var title = Norviren.Typhon.NorneDor.StringUtil.ConvertToNiceTitle(subject);

            Assert.Equal(title, TitleNormalizer.ConvertToNiceTitle(subject));
            Assert.Equal(title, new TextNormalizer().Convert(subject));
            Assert.Equal(title, new Norviren.Typhon.SearchPlugins.Zalrador.Subjects.SubjectKeywordExtractor().Convert(subject));
        }

        [Fact]
        public void NamedValue_casts_from_its_names_and_back_and_refuses_an_unknown_name()
        {
            Assert.Same(NamedValue.Last, (NamedValue)"last");
            Assert.Same(NamedValue.Start, (NamedValue)"start");
            Assert.Equal("last", NamedValue.Last.ToString());
            Assert.Equal("start", ((NamedValue)"start").ToString());
            Assert.Throws<KeyNotFoundException>(() => (NamedValue)"middle");
        }

        public class Result
        {
            public string Title { get; set; }
            public long Size { get; set; }
            public DateTime Posted { get; set; }
        }

        private static readonly Result[] Results =
        {
            new Result { Title = "beta", Size = 900, Posted = new DateTime(2024, 1, 2) },
            new Result { Title = "Gamma", Size = 50, Posted = new DateTime(2023, 5, 1) },
            new Result { Title = "alpha", Size = 10000, Posted = new DateTime(2025, 3, 4) },
        };

        private static string[] Sorted(string member, SortDirection direction)
        {
            var comparer = new SortComparer();
            comparer.SetSortParameters(direction, member);
            var list = Results.ToList();
            list.Sort((x, y) => comparer.Compare(x, y));
            return list.Select(r => r.Title).ToArray();
        }

        [Fact]
        public void SortComparer_sorts_by_a_string_a_number_and_a_date_member_both_ways()
        {
            Assert.Equal(new[] { "alpha", "beta", "Gamma" }, Sorted("Title", SortDirection.Ascending));
            Assert.Equal(new[] { "Gamma", "beta", "alpha" }, Sorted("Title", SortDirection.Descending));
            Assert.Equal(new[] { "Gamma", "beta", "alpha" }, Sorted("Size", SortDirection.Ascending));
            Assert.Equal(new[] { "alpha", "beta", "Gamma" }, Sorted("Size", SortDirection.Descending));
            Assert.Equal(new[] { "Gamma", "beta", "alpha" }, Sorted("Posted", SortDirection.Ascending));
            Assert.Equal(new[] { "alpha", "beta", "Gamma" }, Sorted("Posted", SortDirection.Descending));
        }

        [Fact]
        public void SortComparer_default_direction_is_ascending_unless_that_member_is_sorted_descending()
        {
            var comparer = new SortComparer();
            Assert.Equal(SortDirection.Ascending, comparer.GetDefaultSortDirection("Size"));

            comparer.SetSortParameters(SortDirection.Descending, "Size");
            Assert.Equal(SortDirection.Descending, comparer.GetDefaultSortDirection("Size"));
            Assert.Equal(SortDirection.Ascending, comparer.GetDefaultSortDirection("Title"));
        }
    }
}
