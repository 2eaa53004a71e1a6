using Elnolin.Converters;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Elnolin.Converters
{
    public class DoubleStringValueConverter : StringValueConverterBase<double>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool TryParse(string value, out double convertedValue)
        {
            return double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out convertedValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
