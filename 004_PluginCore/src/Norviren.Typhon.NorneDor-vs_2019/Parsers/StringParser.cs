using System.Runtime.CompilerServices;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class StringParser : ValueParser<string>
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
