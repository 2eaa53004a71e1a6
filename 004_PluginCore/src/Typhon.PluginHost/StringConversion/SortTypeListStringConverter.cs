using Typhon.PluginHost.Collections;
using System.Collections.Generic;
using System.Linq;
using Elnolin.Converters;
using SortType = Elnolin.Collections.SortDirection;

namespace Typhon.PluginHost.StringConversion
{
    public class SortTypeListStringConverter : StringValueConverterBase<List<SortType>>
    {
        #region Constructor



        public SortTypeListStringConverter()
        {

        }

        #endregion Constructor

        #region Convertion Methods

        /// <summary>
        /// Convert a list of enums to a semi-colon delimited string
        /// </summary>
        /// <param name="value">Enums to convert</param>
        public override string ToString(List<SortType> value)
        {


            return string.Join(";", value.Select(x => x.ToString()));
        }

        /// <summary>
        /// Convert a string to a list of enum values
        /// </summary>
        /// <param name="value">string to convert to enums</param>
        /// <param name="convertedValue">enums constructed from the string</param>
        /// <returns></returns>
        public override bool TryParse(string value, out List<SortType> convertedValue)
        {
            var allSortTypes = new List<SortType>();

           
            foreach (string sortType in (value ?? string.Empty).Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                SortType parsedValue;
                bool valueConverted = SortType.TryParse(sortType, out parsedValue);
                if (valueConverted)
                {
                    allSortTypes.Add(parsedValue);
                }
                else
                {
                    convertedValue = null;
                    return false;
                }
            }

            convertedValue = allSortTypes;
            return true;
        }
        #endregion Convertion Methods
    }
}
