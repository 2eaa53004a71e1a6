/*
 * Fails on null, on an empty string unless AllowEmptyStrings is set, and on a value type equal to
 * its default, such as 0 or false, unless AllowDefaultStructValues is set. Whitespace strings
 * pass.
 */
namespace Elnolin.Validation
{
	using System;
	using System.Reflection;

	[Obsolete]
	public class RequiredValidator : ErrorCodeValidator
	{
		public Boolean AllowEmptyStrings
		{
			get;
			set;
		}

		public Boolean AllowDefaultStructValues
		{
			get;
			set;
		}

		public override bool IsValid(Object value)
		{
			if (value == null)
			{
				return false;
			}
			if ((value is String) && (!this.AllowEmptyStrings) && (((String)value) == String.Empty))
			{
				return false;
			}
			if ((!this.AllowDefaultStructValues) && (value.GetType().GetTypeInfo().IsValueType))
			{
				var def = Activator.CreateInstance(value.GetType());
				if (value.Equals(def))
				{
					return false;
				}
			}
			return true;
		}
	}
}
