using System.Globalization;
using System.Runtime.CompilerServices;
using Elnolin.IO;

namespace Elnolin.Converters
{
    /// <summary>
    /// String value converter for <see cref="ByteSize"/>.
    /// </summary>
    public class ByteSizeStringValueConverter : StringValueConverterBase<ByteSize>
    {
        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool TryParse(string value, out ByteSize convertedValue)
        {
            return ByteSize.TryParse(value, out convertedValue);
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString(ByteSize value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
