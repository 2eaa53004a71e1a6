/*
 * Exposes key-value storage settings read through the config value cache adapter, keyed by this
 * type and the property name.
 */
using Elnolin.Config;
using Elnolin.Data;

namespace Elnolin.Caching
{
    public class KeyValueStorageConfig : IKeyValueStorageConfig, IConnectionStringResolver, IServiceConfig
    {
        private readonly IConfigValueCacheAdapter _configValueCacheAdapter;

        public KeyValueStorageConfig(IConfigValueCacheAdapter configValueCacheAdapter)
        {
            this._configValueCacheAdapter = configValueCacheAdapter;
        }

        /// <summary>
        /// Each property access calls the adapter again; missing values fall back to an empty
        /// string and false.
        /// </summary>
        public string ConnectionString => _configValueCacheAdapter.GetValueOrFallbackToDefault<KeyValueStorageConfig, string>(string.Empty, nameof(ConnectionString));

        public bool IsEnabled => _configValueCacheAdapter.GetValueOrFallbackToDefault<KeyValueStorageConfig, bool>(false, nameof(IsEnabled));
    }
}
