/*
 * Implements a WPF binding converter whose Convert and ConvertBack both return null for any value,
 * target type, parameter or culture.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Converters
{
    public class ValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
