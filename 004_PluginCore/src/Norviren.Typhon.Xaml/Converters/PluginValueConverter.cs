using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace Norviren.Typhon.Xaml.Converters
{
    public class PluginValueConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture) { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture) { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PluginValueConverter() { }
    }
}
