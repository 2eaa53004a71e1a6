/*
 * Initializable registry that looks up a converter by target type and registers converter types
 * per input type; it uses the converter interfaces from another namespace, as its signatures spell
 * out.
 */
using System;
using Norviren.Typhon.NorneDor.Infrastructure;

namespace StringConverters
{
	public interface IStringValueConverterRegistry : IInitializable
	{
		// Methods
		Elnolin.Converters.IStringValueConverter Get(Type targetType);
		void RegisterStringValueConverter<TIn, TStringValueConverter>() where TStringValueConverter : Elnolin.Converters.IStringValueConverter<TIn>;
	}
}
