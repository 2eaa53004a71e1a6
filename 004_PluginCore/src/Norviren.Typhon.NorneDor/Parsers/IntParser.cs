using System.Runtime.CompilerServices;
using Elnolin.Converters;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class IntParser : StringValueConverterBase<int>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool TryParse(string value, out int convertedValue)
		{
			return int.TryParse(value, out convertedValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString(int value)
		{
			return value.ToString();
		}
	}
}
