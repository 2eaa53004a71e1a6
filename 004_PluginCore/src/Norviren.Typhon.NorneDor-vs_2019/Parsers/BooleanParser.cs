using System.Runtime.CompilerServices;

namespace Norviren.Typhon.NorneDor.Parsers
{
	public class BooleanParser : ValueParser<bool>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool TryParse(string value, out bool convertedValue)
		{
			return bool.TryParse(value, out convertedValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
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
