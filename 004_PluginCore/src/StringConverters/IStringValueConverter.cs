/*
 * Untyped contract for parsing strings into objects and formatting objects back into strings.
 */
namespace StringConverters
{
	public interface IStringValueConverter
	{
		// Methods
		bool TryParse(string value, out object convertedValue);
		string ToString(object value);
	}
}
