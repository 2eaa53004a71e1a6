using System.Runtime.CompilerServices;
using Elnolin.Converters;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class LongParser : StringValueConverterBase<long>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool TryParse(string value, out long convertedValue)
		{
			return long.TryParse(value, out convertedValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString(long value)
		{
			return value.ToString();
		}
	}
}
