/*
 * Contract that shortens text to a numbered level and reports the highest level available for a
 * given text.
 */
namespace StringConverters
{
	public interface ITextShortener
	{
		string Shorten(string text, int level);
		int GetMaxLevel(string text);
	}
}
