using Typhon.PluginHost.Caching;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Elnolin.Data;
using Elnolin.Extension;

namespace Typhon.PluginHost.Json
{
    public class DataContractCache : CacheBase<Type, List<DataMemberContract>>
    {

        /// <summary>
        /// load the Attribute information for all of the types
        /// found in the Assembly
        /// </summary>
        /// <param name="keys">Types of the classes to get the include.</param>
        /// <returns>
        /// Attributes of each Type
        /// </returns>
        public Dictionary<Type, List<DataMemberContract>> LoadItems(List<Type> keys)
        {
            // Initializing the cache with all of the mapped Agents
            keys.ForEach(t => MapAndGetMembers(t));

            // Using contractsCache to filter the items that are datacontracts
            return this._contractsCache.Where(x => IsDataContract(x.Key))
                                       .ToDictionary(x => x.Key, x => x.Value);
        }
        #region Private Methods

        /// <summary>
        /// Verification if the agent has the datacontract attribute
        /// </summary>
        /// <param name="type">The type of the agent.</param>
        /// <returns>True if the agent has the datacontract attribute</returns>
        private static bool IsDataContract(Type type)
        {
            return type.IsDefined(typeof(DataContractAttribute), false);
        }

        protected override List<DataMemberContract> Map(Type type)
        {
            return type.GetRuntimeProperties()
                       .Select(x => new { Property = x, DataMember = x.GetCustomAttributeMayFromInterface<DataMemberAttribute>() })
                       .Where(x => x.DataMember != null)
                       .Select(x => new DataMemberContract(x.DataMember.Name ?? x.Property.Name, x.DataMember.IsRequired, x.Property))
                       .ToList();
        }

        internal List<DataMemberContract> GetDataMemberContracts(Type type)
        {
            return this._contractsCache[type];
        }

        #endregion

        #region Constructor
        public DataContractCache()
        {
            Initialize(Assembly.GetExecutingAssembly());
        }

        #endregion
    }
}
