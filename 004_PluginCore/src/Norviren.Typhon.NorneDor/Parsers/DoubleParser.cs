/*
 * Converts doubles to and from text, using the current culture's number format in both directions.
 */
using Elnolin.Converters;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class DoubleParser : StringValueConverterBase<double>
	{
		public override bool TryParse(string value, out double convertedValue)
		{
			return double.TryParse(value, out convertedValue);
		}

		public override string ToString(double value)
		{
			return value.ToString();
		}
	}
}
