using Elnolin.Converters;
using System.Runtime.CompilerServices;

namespace Elnolin.Converters
{
    public class BoolStringValueConverter : StringValueConverterBase<bool>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool TryParse(string value, out bool convertedValue)
        {
            return bool.TryParse(value, out convertedValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString(bool value)
        {
            return value.ToString();
        }
    }
}
