using System;
using System.Runtime.CompilerServices;

namespace Norviren.Typhon.NorneDor.Attributes
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class StringValueConverterAttribute : Attribute
	{
		private Type typeValue;

		public Type Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return typeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				typeValue = value;
			}
		}

		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringValueConverterAttribute(Type stringValueConverterType)
		{
			typeValue = stringValueConverterType;
		}

		#endregion

	}
}
