using System;
using System.Runtime.CompilerServices;
using Norviren.Typhon.PluginHost;
using Norviren.Typhon.NorneDor.Parsers;

namespace Norviren.Typhon.NorneDor
{
	public class StringValueConverterProvider : IStringValueConverterProvider, Infrastructure.IInitializable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IStringValueConverter Get(Type targetType)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterStringValueConverter<TIn, TStringValueConverter>() where TStringValueConverter : StringValueConverter<TIn>
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringValueConverterProvider()
		{
		}
	}
}
