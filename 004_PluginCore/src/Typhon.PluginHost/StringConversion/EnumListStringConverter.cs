using System.Collections.Generic;
using System.Linq;
using Elnolin.Converters;

namespace Typhon.PluginHost.StringConversion
{
    public class EnumListStringConverter<TEnum> : StringValueConverterBase<List<TEnum>>
       where TEnum : struct
    {
        private readonly EnumStringValueConverter<TEnum> _enumStringValueConverter;

        #region Constructor
        public EnumListStringConverter(EnumStringValueConverter<TEnum> enumStringValueConverter)
        {
            _enumStringValueConverter = enumStringValueConverter;
        }
        #endregion

       /// <summary>
       /// Converts a List of enums to a semi-colon dilimited string where each semi-colon seperated piece
       /// is the enum friendly name as defined in the EnumStringValueAttribute
       /// </summary>
       /// <param name="value"></param>
       /// <returns></returns>
        public override string ToString(List<TEnum> value)
        {


            return string.Join(";", value.Select(x => _enumStringValueConverter.ToString(x))
                   );
        }

        /// <summary>
        /// Convert a string to a List of enums
        /// as defined by the EnumStringValueAttribute
        /// </summary>
        /// <param name="value">a string of enum values separated by semi-colons</param>
        /// <param name="convertedValue"></param>
        /// <returns></returns>
        public override bool TryParse(string value, out List<TEnum> convertedValue)
        {
            if (string.IsNullOrEmpty(value))
            {
                convertedValue = new List<TEnum>();
                return true;
            }

            var allValues = new List<TEnum>();
            foreach (string enumValue in value.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                TEnum parsedValue;
                bool valueConverted = _enumStringValueConverter.TryParse(enumValue, out parsedValue);
                if (valueConverted)
                {
                    allValues.Add(parsedValue);
                }
                else
                {
                    convertedValue = null;
                    return false;
                }
            }

            convertedValue = allValues;
            return true;
        }
    }
}
