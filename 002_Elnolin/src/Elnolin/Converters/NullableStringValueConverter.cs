/*
 * Wraps a converter for a value type so that null and the empty string map to each other.
 * Non-empty text is passed to the wrapped converter.
 */
using System;

namespace Elnolin.Converters
{
    /// <summary>
    /// Converter between a nullable value type and a string.
    /// </summary>
    public class NullableStringValueConverter<T> : StringValueConverterBase<T?> where T : struct
    {
        /// <summary>
        /// Set once by the constructor, which rejects null, so the members below never check it.
        /// </summary>
        private readonly IStringValueConverter<T> _baseTypeStringValueConverter;

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="baseTypeStringValueConverter"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public NullableStringValueConverter(IStringValueConverter<T> baseTypeStringValueConverter)
        {
            if (baseTypeStringValueConverter == null) throw new ArgumentNullException("baseTypeStringValueConverter");
            _baseTypeStringValueConverter = baseTypeStringValueConverter;
        }

        /// <see cref="StringValueConverterBase{T}.ToString(T)" />
        public override string ToString(T? value)
        {
            // Null is written as an empty string, so this never returns null for a missing value.
            if (!value.HasValue) return string.Empty;
            return _baseTypeStringValueConverter.ToString(value.Value);
        }

        /// <see cref="StringValueConverterBase{T}.TryParse(string, out T)" />
        public override bool TryParse(string value, out T? convertedValue)
        {
            convertedValue = null;
            // Null text counts as a successful parse that yields null.
            if (value == null) return true;
            T result;
            if (_baseTypeStringValueConverter.TryParse(value, out result)) convertedValue = result;
            // Succeeds when the wrapped converter parsed the text. It also succeeds when the text
            // is empty, which yields null. Any other unparsable text fails with null.
            return convertedValue.HasValue || value == string.Empty;
        }
    }
}
