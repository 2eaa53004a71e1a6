/*
 * Typed string converter contract layered over the untyped one.
 */
namespace StringConverters
{
	public interface IStringValueConverter<T> : IStringValueConverter
	{
		// Methods
		bool TryParse(string value, out T convertedValue);
		string ToString(T value);
	}
}
