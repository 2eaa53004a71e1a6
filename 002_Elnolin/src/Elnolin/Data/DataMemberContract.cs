/*
 * Holds a data member name, a required flag and the backing PropertyInfo. All three are set once
 * in the constructor, because the setters are private.
 */
using System.Reflection;

namespace Elnolin.Data
{
    public class DataMemberContract
    {
        public DataMemberContract(string dataMemberName, bool isRequired, PropertyInfo propertyInfo)
        {
            DataMemberName = dataMemberName;
            PropertyInfo = propertyInfo;
            IsRequired = isRequired;
        }

        #region Public Properties

        public string DataMemberName { get; private set; }

        public bool IsRequired { get; private set; }

        public PropertyInfo PropertyInfo { get; private set; }

        #endregion
    }
}
