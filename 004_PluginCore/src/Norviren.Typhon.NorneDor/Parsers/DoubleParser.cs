using System.Runtime.CompilerServices;
using Elnolin.Converters;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class DoubleParser : StringValueConverterBase<double>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool TryParse(string value, out double convertedValue)
		{
			return double.TryParse(value, out convertedValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString(double value)
		{
			return value.ToString();
		}
	}
}
