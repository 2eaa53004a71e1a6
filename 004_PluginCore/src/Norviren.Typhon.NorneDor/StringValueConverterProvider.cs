/*
 * Registry that maps a target type to one converter instance; Initialize must run before Get,
 * because it registers the bool, int, long, double and string parsers.
 */
using System;
using System.Collections.Generic;
using IStringValueConverterRegistry = StringConverters.IStringValueConverterRegistry;
using Elnolin.Converters;
using Norviren.Typhon.NorneDor.Parsers;

namespace Norviren.Typhon.NorneDor
{
	public class StringValueConverterProvider : IStringValueConverterRegistry, Infrastructure.IInitializable
	{
		private readonly Dictionary<Type, IStringValueConverter> converters = new Dictionary<Type, IStringValueConverter>();

		public IStringValueConverter Get(Type targetType)
		{
			// An unregistered type leaves converter null, so callers get null rather than an
			// exception.
			converters.TryGetValue(targetType, out var converter);
			return converter;
		}

		public void RegisterStringValueConverter<TIn, TStringValueConverter>() where TStringValueConverter : IStringValueConverter<TIn>
		{
			// Registering the same TIn again replaces the earlier converter; the converter type
			// needs a public parameterless constructor.
			converters[typeof(TIn)] = Activator.CreateInstance<TStringValueConverter>();
		}

		public void Initialize()
		{
			RegisterStringValueConverter<bool, BooleanParser>();
			RegisterStringValueConverter<int, IntParser>();
			RegisterStringValueConverter<long, LongParser>();
			RegisterStringValueConverter<double, DoubleParser>();
			RegisterStringValueConverter<string, StringParser>();
		}

		public StringValueConverterProvider()
		{
		}
	}
}
