using System.Runtime.CompilerServices;
using Elnolin.Converters;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class StringParser : StringValueConverterBase<string>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool TryParse(string value, out string convertedValue)
		{
			convertedValue = value;
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString(string value)
		{
			return value;
		}
	}
}
