/*
 * WPF value converters that turn strings, dates, numbers, byte sizes and time spans into display
 * values. Each ConvertBack returns null, so these converters support only source-to-target
 * conversion.
 */
namespace ValueConverters
{
    using System;
    using System.Dynamic;
    using System.Globalization;
    using System.Windows.Data;
    using Humanizer;
    using Humanizer.Bytes;

    [ValueConversion(typeof(string), typeof(long))]
    public class StringToLongConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws for a value that is not a string; Convert.ToInt64 returns 0 for
            // null, throws FormatException for non-numeric text, and ignores the culture argument.
            return System.Convert.ToInt64((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class DateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            // The value is unboxed and returned unchanged, and anything other than a boxed
            // DateTime throws.
            var date = (DateTime)value;
            return date;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class TimeAgoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            var date = (DateTime)value;
            // The elapsed time is measured from local DateTime.Now; for example, a value three
            // hours in the past gives a span of about three hours, which Humanizer turns into
            // words.
            return (DateTime.Now - date).Humanize();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class DoubleToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var number = (double)value;

            // A tolerance of 0.01 on either side of zero counts as false: 0.005 gives false, while
            // 0.02 and -0.5 give true. A null value throws when unboxed.
            return Math.Abs(number) > 0.01;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class MultiPurposeConverter : IValueConverter
    {
        public enum ConversionKind
        {
            ByteSizeToHumanizedByteSize,
            TimeSpanToHumanizedTimeSpan,
            ObjectToType
        }

        /// <summary>
        /// Selects the switch branch; if it is never set, it defaults to
        /// ByteSizeToHumanizedByteSize, the first member.
        /// </summary>
        public ConversionKind ConversionType { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (ConversionType)
            {
                case ConversionKind.ByteSizeToHumanizedByteSize:
                    // The "#.##" format keeps at most two decimals; for example, 1536 bytes
                    // becomes "1.5 KB".
                    return ((ByteSize)value).Humanize("#.##");
                case ConversionKind.TimeSpanToHumanizedTimeSpan:
                    // A precision of 5 lets the text name up to five time units, for example days,
                    // hours and minutes, instead of only the largest one.
                    return ((TimeSpan)value).Humanize(5);
                case ConversionKind.ObjectToType:
                    // A null value gives null rather than throwing.
                    return value?.GetType();
            }

            // This line is reached only when ConversionType holds a value outside the three named
            // members.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
