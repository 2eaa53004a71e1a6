/*
 * Passes strings through unchanged in both directions; parsing always succeeds, including for null
 * input.
 */
using Elnolin.Converters;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class StringParser : StringValueConverterBase<string>
	{
		public override bool TryParse(string value, out string convertedValue)
		{
			convertedValue = value;
			return true;
		}

		public override string ToString(string value)
		{
			return value;
		}
	}
}
