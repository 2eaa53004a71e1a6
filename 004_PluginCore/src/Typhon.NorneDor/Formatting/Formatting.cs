/*
 * Adapts the byte size type to the converter framework using the current culture, and shortens
 * text either to a prefix of its single word ending in "..." or to its first few words.
 */
using System;
using System.Globalization;
using ITextShortener = StringConverters.ITextShortener;
using Elnolin.Converters;

namespace Typhon.NorneDor.Formatting
{
  public class ByteSizeStringConverter : StringValueConverterBase<Typhon.NorneDor.Data.ByteSize>
  {
    public override bool TryParse(string value, out Typhon.NorneDor.Data.ByteSize convertedValue)
    {
      var culture = CultureInfo.CurrentCulture as CultureInfo;
      return Typhon.NorneDor.Data.ByteSize.TryParse(value, out convertedValue, culture);
    }

    public override string ToString(Typhon.NorneDor.Data.ByteSize value)
    {
      var precision = 0;
      var showTrailingZeros = false;
      var culture = CultureInfo.CurrentCulture as CultureInfo;
      // Formats with no decimal places and no trailing zeros.
      return value.ToString(culture, precision, showTrailingZeros);
    }
  }

  public class TextShortener : ITextShortener
  {
    public string Shorten(string text, int level)
    {
      if (string.IsNullOrWhiteSpace(text)) return "";
      if (level <= 0) return text;

      var words = text.Split(' ');
      if (words.Length == 1)
      {
        // At least one character is always cut off: "abcdef" with level 10 becomes level 5 and
        // returns "abcde...".
        level = (level < text.Length - 1) ? level : text.Length - 1;
        return $"{words[0].Substring(0, level)}...";
      }
      else
      {
        // Level is capped at the word count and no ellipsis is added: "a b c" with level 2 gives
        // "a b".
        level = (level <= words.Length) ? level : words.Length;
        var arr = (new string[level]);
        Array.Copy(words, arr, level);

        var result = string.Join(" ", arr);
        return result;
      }
    }

    public int GetMaxLevel(string text)
    {
      var words = text.Split(' ');
      if (words.Length == 1) return text.Length - 1;
      else return words.Length - 1;
    }
  }
}
