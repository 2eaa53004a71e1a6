using System;
using System.Collections.Generic;
using Elnolin.Collections;
using Elnolin.Converters;
using Elnolin.Data;
using Elnolin.InversionOfControl;
using Elnolin.IO;
using Xunit;

namespace Typhon.Tests.Elnolin
{
    public class ConverterTests
    {
        private static T RoundTrip<T>(IIoC ioc, T value, string expectedText)
        {
            var converter = ioc.Get<IStringValueConverter<T>>();
            var text = converter.ToString(value);
            Assert.Equal(expectedText, text);
            Assert.True(converter.TryParse(text, out T parsed));
            return parsed;
        }

        [Fact]
        public void RegisteredConvertersRoundTrip()
        {
            var ioc = ElnolinContainer.Create();
            Assert.True(RoundTrip(ioc, true, "True"));
            Assert.Equal(-42, RoundTrip(ioc, -42, "-42"));
            Assert.Equal(5000000000L, RoundTrip(ioc, 5000000000L, "5000000000"));
            Assert.Equal(2.5, RoundTrip(ioc, 2.5, "2.5"));
            Assert.Equal("text", RoundTrip(ioc, "text", "text"));
            Assert.Equal(new List<int> { 1, 2 }, RoundTrip(ioc, new List<int> { 1, 2 }, "1,2"));
            Assert.Equal(new List<string> { "a;b", " b c" }, RoundTrip(ioc, new List<string> { "a;b", " b c" }, "a,b; b c"));
            Assert.Equal(new[] { "a,b", "c|d", " e " }, RoundTrip(ioc, new System.Collections.ObjectModel.ObservableCollection<string> { "a,b", "c|d", " e " }, "a||b,c|/d, e "));
            Assert.Equal(7, RoundTrip<int?>(ioc, 7, "7"));
            Assert.Null(RoundTrip<int?>(ioc, null, ""));
            Assert.Equal(1536, RoundTrip<ByteSize>(ioc, 1536, "1.5 KB").Size);

            var sorting = RoundTrip(ioc, new List<SortDescription> { new SortDescription("Title", SortDirection.Ascending), new SortDescription("Size", SortDirection.Descending) }, "+Title,-Size");
            Assert.Equal(SortDirection.Descending, sorting[1].SortDirection);
            Assert.Equal("Size", sorting[1].Property);

            var date = new DateTime(2024, 2, 29, 13, 14, 15, DateTimeKind.Utc);
            Assert.Equal(date, RoundTrip(ioc, date, "2024-02-29T13:14:15.0000000Z").ToUniversalTime());

            var endpoint = RoundTrip(ioc, new IntervalEndpoint<int>(10, false), "-10");
            Assert.Equal(10, endpoint.Value);
            Assert.False(endpoint.IsInclusive);
            Assert.True(RoundTrip(ioc, new IntervalEndpoint<int?>(3, true), "+3").IsInclusive);
        }

        [Fact]
        public void UnreadableTextIsRefused()
        {
            var ioc = ElnolinContainer.Create();
            Assert.False(ioc.Get<IStringValueConverter<int?>>().TryParse("xyz", out int? _));
            Assert.False(ioc.Get<IStringValueConverter<List<int>>>().TryParse("1,x", out List<int> _));
            Assert.False(ioc.Get<IStringValueConverter<List<SortDescription>>>().TryParse("+", out List<SortDescription> _));
            Assert.False(ioc.Get<IStringValueConverter<IntervalEndpoint<int>>>().TryParse("+x", out IntervalEndpoint<int> _));
            Assert.False(ioc.Get<IStringValueConverter<ByteSize>>().TryParse("12 XB", out ByteSize _));
            Assert.True(ioc.Get<IStringValueConverter<IntervalEndpoint<int>>>().TryParse(null, out IntervalEndpoint<int> none));
            Assert.Null(none);
        }

        [Fact]
        public void EnumConvertersRoundTripByNumberAndReadNames()
        {
            var enumConverter = new EnumStringValueConverter<DayOfWeek>();
            Assert.Equal("2", enumConverter.ToString(DayOfWeek.Tuesday));
            Assert.True(enumConverter.TryParse("friday", out DayOfWeek friday));
            Assert.Equal(DayOfWeek.Friday, friday);
            Assert.False(enumConverter.TryParse("9", out DayOfWeek _));

            var listConverter = new EnumListStringValueConverter<DayOfWeek>(enumConverter);
            Assert.Equal("1,6", listConverter.ToString(new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Saturday }));
            Assert.True(listConverter.TryParse("1,6", out List<DayOfWeek> days));
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Saturday }, days);
            Assert.True(listConverter.TryParse(listConverter.ToString(new List<DayOfWeek>()), out List<DayOfWeek> noDays));
            Assert.Empty(noDays);
            Assert.False(listConverter.TryParse("1,x", out List<DayOfWeek> _));
        }

        [Fact]
        public void StringValueConverterAttributePicksTheConverterOfAProperty()
        {
            var attribute = (StringValueConverterAttribute)Attribute.GetCustomAttribute(
                typeof(Settings).GetProperty(nameof(Settings.Days)), typeof(StringValueConverterAttribute));
            Assert.Equal(typeof(IntListStringValueConverter), attribute.Type);

            Assert.Throws<Exception>(() => new StringValueConverterAttribute(typeof(string)));
            Assert.Throws<Exception>(() => new StringValueConverterAttribute(typeof(StringValueConverterBase<int>)));
        }

        private class Settings
        {
            [StringValueConverter(typeof(IntListStringValueConverter))]
            public List<int> Days { get; set; }
        }
    }
}
