/*
 * Converts booleans to and from text, writing Yes or No and reading those exact words plus
 * anything bool.TryParse accepts.
 */
using Elnolin.Converters;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class BooleanParser : StringValueConverterBase<bool>
	{
		public override bool TryParse(string value, out bool convertedValue)
		{
			convertedValue = value == "Yes";
			return convertedValue || value == "No" || bool.TryParse(value, out convertedValue);
		}

		public override string ToString(bool value)
		{
			if (!value)
			{
				return "No";
			}
			return "Yes";
		}
	}
}
