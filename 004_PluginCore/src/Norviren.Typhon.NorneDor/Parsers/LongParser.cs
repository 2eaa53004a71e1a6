/*
 * Converts longs to and from text with current-culture formatting; non-numeric or out-of-range
 * text fails parsing.
 */
using Elnolin.Converters;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class LongParser : StringValueConverterBase<long>
	{
		public override bool TryParse(string value, out long convertedValue)
		{
			return long.TryParse(value, out convertedValue);
		}

		public override string ToString(long value)
		{
			return value.ToString();
		}
	}
}
