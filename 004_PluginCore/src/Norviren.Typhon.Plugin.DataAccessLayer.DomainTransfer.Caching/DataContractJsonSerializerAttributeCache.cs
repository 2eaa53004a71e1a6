/*
 * Pairs a reflected PropertyInfo with a data member name and a required flag, all fixed at
 * construction since the setters are private, so per-property data stays together for later
 * lookups.
 */
using System.Reflection;

namespace Norviren.Typhon.Plugin.DataAccessLayer.DomainTransfer.Caching
{
    public class DataContractJsonSerializerAttributeCache
    {
        public DataContractJsonSerializerAttributeCache(string dataMemberName, bool isRequired, PropertyInfo propertyInfo)
        {
            DataMemberName = dataMemberName;
            IsRequired = isRequired;
            PropertyInfo = propertyInfo;
        }

        public string DataMemberName { get; private set; }
        public bool IsRequired { get; private set; }
        public PropertyInfo PropertyInfo { get; private set; }
    }
}
