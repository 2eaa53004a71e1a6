/*
 * Converts ints to and from text with current-culture formatting; out-of-range text makes TryParse
 * return false.
 */
using Elnolin.Converters;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class IntParser : StringValueConverterBase<int>
	{
		public override bool TryParse(string value, out int convertedValue)
		{
			return int.TryParse(value, out convertedValue);
		}

		public override string ToString(int value)
		{
			return value.ToString();
		}
	}
}
