using System.Runtime.CompilerServices;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class LongParser : ValueParser<long>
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
