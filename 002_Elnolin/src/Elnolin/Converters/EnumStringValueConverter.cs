/*
 * Writes enum values as invariant-culture integers. Parsing accepts such an integer only if it
 * matches a defined member, and otherwise accepts a member name matched ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Elnolin.Converters
{
    public class EnumStringValueConverter<TEnum> : StringValueConverterBase<TEnum>
        where TEnum : struct
    {
        public override string ToString(TEnum value)
        {
            object valueAsObject = value;
            // Unboxing to int works only when the enum's underlying type is int. Any other
            // underlying type throws InvalidCastException.
            return ((int)valueAsObject).ToString(CultureInfo.InvariantCulture);
        }

        public override bool TryParse(string value, out TEnum convertedValue)
        {
            convertedValue = default(TEnum);
            int serializedAsInt;
            if (Int32.TryParse(value, out serializedAsInt))
            {
                // Cast<int> has the same int-only requirement as the unboxing in ToString.
                List<int> validValues = Enum.GetValues(typeof (TEnum)).Cast<int>().ToList();
                if (validValues.Contains(serializedAsInt))
                {
                    object convertedValueAsObject = serializedAsInt;
                    convertedValue = (TEnum) convertedValueAsObject;
                    return true;
                }

                // Numeric text that is not a defined value fails here and is not tried as a name.
                // For example, "7" for an enum defining 0 to 2 returns false.
                return false;
            }

            return Enum.TryParse(value, true, out convertedValue);
        }
    }
}
