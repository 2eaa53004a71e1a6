using System;
using DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN;

namespace EJNJJFCJJBDHHENIEOIPDMLPLDFAELNJFCCI
{
	public interface IStringValueConverterRegistry : IInitializable
	{
		// Methods
		IStringValueConverter Get(Type targetType);
		void RegisterStringValueConverter<TIn, TStringValueConverter>() where TStringValueConverter : IStringValueConverter<TIn>;
	}
}
