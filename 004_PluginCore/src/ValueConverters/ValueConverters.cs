namespace EABHGPPGPMEDDKIBEKJFGFPMJFJLECMJCIPL
{
    using System;
    using System.Dynamic;
    using System.Globalization;
    using System.Windows.Data;
    using Humanizer;
    using Humanizer.Bytes;

    [ValueConversion(typeof(string), typeof(long))]
    public class LJGMPDCILMDIMEDFIFPCKDFLENPKIEOBFPFC : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToInt64((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class ICGLNPLBFBPECGCNCDFDIAGOODMLDHBBHINM : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            var date = (DateTime)value;
            return date;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class FGLDEAHGAOLELDHAMMKNOFMCNIMHGGELOANL : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            var date = (DateTime)value;
            return (DateTime.Now - date).Humanize();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class JMGDNIKMMOIMLLICKDBAKMNGIPIJOLLHPHFM : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var number = (double)value;

            return Math.Abs(number) > 0.01;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class BNAFDKLHOHCDCDMJONBKHBDBFMLOKGIFCIKO : IValueConverter
    {
        public enum PLDFKNHEHKEIDHJMOKDMBDCGJEDFEMKLIELO
        {
            ByteSizeToHumanizedByteSize,
            TimeSpanToHumanizedTimeSpan,
            ObjectToType
        }

        public PLDFKNHEHKEIDHJMOKDMBDCGJEDFEMKLIELO ConversionType { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (ConversionType)
            {
                case PLDFKNHEHKEIDHJMOKDMBDCGJEDFEMKLIELO.ByteSizeToHumanizedByteSize:
                    return ((ByteSize)value).Humanize("#.##");
                case PLDFKNHEHKEIDHJMOKDMBDCGJEDFEMKLIELO.TimeSpanToHumanizedTimeSpan:
                    return ((TimeSpan)value).Humanize(5);
                case PLDFKNHEHKEIDHJMOKDMBDCGJEDFEMKLIELO.ObjectToType:
                    return value?.GetType();
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
