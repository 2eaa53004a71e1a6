/*
 * Lets concrete converters implement only the typed TryParse and ToString by supplying
 * object-based overloads that delegate to them.
 */
namespace Elnolin.Converters
{
    public abstract class StringValueConverterBase<T> : IStringValueConverter<T>
    {
        public abstract bool TryParse(string value, out T convertedValue);

        public abstract string ToString(T value);

        public bool TryParse(string value, out object convertedValue)
        {
            T stronglyTypedConvertedValue;
            var isSuccessfullyConverted = TryParse(value, out stronglyTypedConvertedValue);
            // The typed out value is boxed even when conversion fails, so callers must check the
            // returned flag.
            convertedValue = stronglyTypedConvertedValue;
            return isSuccessfullyConverted;
        }

        public string ToString(object value)
        {
            // A null or wrongly typed value returns null without calling the typed ToString.
            if (!(value is T))
            {
                return null;
            }

            return ToString((T)value);
        }
    }
}
