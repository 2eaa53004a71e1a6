using Elnolin.Converters;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Elnolin.Converters
{
    public class LongStringValueConverter : StringValueConverterBase<long>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool TryParse(string value, out long convertedValue)
        {
            return Int64.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out convertedValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString(long value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
