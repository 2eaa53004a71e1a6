/*
 * Records a converter Type on a single property, at most once per property; the Type is set only
 * through the constructor and exposed read-only.
 */
using System;

namespace Norviren.Typhon.NorneDor.Attributes
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class StringValueConverterAttribute : Attribute
	{
		private Type typeValue;

		public Type Type
		{
			get
			{
				return typeValue;
			}
			private set
			{
				typeValue = value;
			}
		}

		#region Constructors

		public StringValueConverterAttribute(Type stringValueConverterType)
		{
			typeValue = stringValueConverterType;
		}

		#endregion

	}
}
