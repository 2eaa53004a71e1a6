/*
 * Builds a list of data-member contracts for each requested type from the DataMemberAttribute on
 * its properties, serving as an item loader keyed by type. LoadItems sends each key through
 * GetDataMemberContracts into a new dictionary. A null key list yields an empty dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

using Elnolin.Caching;
using Elnolin.Extension;

namespace Elnolin.Data
{
    public class DataMemberContractItemLoader : IItemLoader<Type, List<DataMemberContract>>
    {
        public Dictionary<Type, List<DataMemberContract>> LoadItems(List<Type> keys)
        {
            Dictionary<Type, List<DataMemberContract>> result = new Dictionary<Type, List<DataMemberContract>>();
            // A type that appears twice in keys is computed again and overwrites its earlier
            // entry.
            keys?.ForEach(t => result[t] = GetDataMemberContracts(t));
            return result;
        }

        internal List<DataMemberContract> GetDataMemberContracts(Type type)
        {
            IEnumerable<PropertyInfo> propertyInfos = type.GetRuntimeProperties();
            List<DataMemberContract> dataMemberContracts = new List<DataMemberContract>();

            // Types that implement IList get an empty list. Without this check, a List<T> would
            // throw because its Count property has no DataMemberAttribute.
            if (type.GetTypeInfo().ImplementedInterfaces.Any(x => x == typeof(IList)))
            {
                return dataMemberContracts;
            }

            foreach (var propertyInfo in propertyInfos)
            {
                var dm = propertyInfo.GetCustomAttributeMayFromInterface<DataMemberAttribute>();
                // Every property needs the attribute with a non-blank Name. A single failing
                // property makes the whole type throw instead of being skipped.
                if (dm == null || string.IsNullOrWhiteSpace(dm.Name))
                {
                    string error = string.Format(
                        "Property {0} on type {1} is missing a valid DataMemberAttribute.",
                        propertyInfo.Name,
                        type.Name);

                    throw new InvalidOperationException(error);
                }

                dataMemberContracts.Add(new DataMemberContract(dm.Name, dm.IsRequired, propertyInfo));
            }

            return dataMemberContracts;
        }
    }
}
