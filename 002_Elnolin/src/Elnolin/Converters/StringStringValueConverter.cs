using Elnolin.Converters;
using System.Runtime.CompilerServices;

namespace Elnolin.Converters
{
    public class StringStringValueConverter : StringValueConverterBase<string>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool TryParse(string value, out string convertedValue)
        {
            convertedValue = value;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString(string value)
        {
            return value;
        }
    }
}
