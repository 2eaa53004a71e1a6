/*
 * A WPF value converter whose two directions both return null, whatever value, target type,
 * parameter or culture a binding passes.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Norviren.Typhon.Xaml.Converters
{
    public class PluginValueConverter : IValueConverter
    {
        /// <summary>
        /// Returns null for every input, so the bound target receives null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture) { return default; }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture) { return default; }

        public PluginValueConverter() { }
    }
}
