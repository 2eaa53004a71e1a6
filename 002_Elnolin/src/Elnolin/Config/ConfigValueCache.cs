/*
 * Keeps string configuration values in an in-memory cache with lower-cased keys, and can write the
 * whole cache out through an injected saver. The constructor wraps the given loader in a nested
 * adapter that lower-cases every loaded key. Each read or write override also runs its keys
 * through NormalizeKey before calling the base cache, so stored keys and requested keys always
 * match. After every Clear, Set or Remove, CheckForAutoSaving writes all of Data when a saver is
 * present and the mode is Auto. Otherwise Save must be called explicitly.
 */
using Elnolin.Caching;
using Elnolin.Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elnolin.Config
{
    public class ConfigValueCache : InMemoryCache<string, string>, IConfigValueCache
    {
        private readonly IConfigValueCacheSaver _configValueCacheSaver;
        /// <summary>
        /// Auto means every Clear, Set or Remove is followed at once by a full save. Any other mode
        /// leaves saving to explicit Save calls.
        /// </summary>
        private ConfigValueCacheSaveMode _configValueCacheSaveMode = ConfigValueCacheSaveMode.Auto;

        /// <summary>
        /// A null saver turns auto-saving off and makes Save throw. A null loader makes the
        /// wrapper's LoadAllItems return an empty dictionary.
        /// </summary>
        public ConfigValueCache(IConfigValueAllItemLoader configValueAllItemLoader, IConfigValueCacheSaver configValueCacheSaver)
            : base(new ConfigValueAllItemLoader(configValueAllItemLoader))
        {
            _configValueCacheSaver = configValueCacheSaver;
        }

        /// <summary>
        /// Defines how the cache should save its values, that are stored in its cache. This setting only has an effect if a <see cref="IConfigValueCacheSaver"/> was injected.
        /// Default is <see cref="ConfigValueCacheSaveMode.Auto"/>
        /// </summary>
        public ConfigValueCacheSaveMode ConfigValueCacheSaveMode
        {
            get
            {
                return _configValueCacheSaveMode;
            }
            set
            {
                _configValueCacheSaveMode = value;
            }
        }


        public override void Clear()
        {
            base.Clear();

            CheckForAutoSaving();
        }

        public override bool Contains(string key)
        {
            key = NormalizeKey(key);

            return base.Contains(key);
        }

        public override string Get(string key)
        {
            key = NormalizeKey(key);

            return base.Get(key);
        }

        public override Dictionary<string, string> Get(List<string> keys)
        {
            keys = keys.Select(NormalizeKey).ToList();

            return base.Get(keys);
        }

        public override void Set(string key, string value)
        {
            key = NormalizeKey(key);

            base.Set(key, value);

            // The value is stored before saving, so a saver that throws makes this call fail even
            // though the cache has already changed.
            CheckForAutoSaving();
        }

        public override void Set(Dictionary<string, string> values)
        {
            // Keys that differ only in case, such as "Port" and "PORT", collapse to one key here,
            // and ToDictionary then throws ArgumentException before anything is stored.
            values = values.ToDictionary(x => NormalizeKey(x.Key), x => x.Value);

            base.Set(values);

            CheckForAutoSaving();
        }

        public override void Remove(string key)
        {
            key = NormalizeKey(key);

            base.Remove(key);

            CheckForAutoSaving();
        }

        public override void Remove(List<string> keys)
        {
            keys = keys.Select(NormalizeKey).ToList();

            base.Remove(keys);

            CheckForAutoSaving();
        }


        /// <summary>
        /// Saves the current cache with its <see cref="IConfigValueCacheSaver"/>
        /// </summary>
        public void Save()
        {
            if (_configValueCacheSaver == null)
                throw new InvalidOperationException($"{nameof(_configValueCacheSaver)} is null");

            _configValueCacheSaver.Save(this.Data);
        }


        private void CheckForAutoSaving()
        {
            if (_configValueCacheSaver == null)
                return;

            if (this.ConfigValueCacheSaveMode != ConfigValueCacheSaveMode.Auto)
                return;

            // One call saves the whole cache: Set with a three-entry dictionary triggers a single
            // save, not three.
            _configValueCacheSaver.Save(this.Data);
        }

        /// <summary>
        /// Maps null to the empty string and otherwise lower-cases, so "Db.Host" and "db.host"
        /// address the same entry.
        /// </summary>
        internal static string NormalizeKey(string key)
        {
            if (key == null)
                return string.Empty;

            return key.ToLower();
        }


        /// <summary>
        /// Adapter between the base cache and the injected loader, so keys loaded from storage are
        /// normalized the same way as keys passed to the cache.
        /// </summary>
        private class ConfigValueAllItemLoader : IConfigValueAllItemLoader
        {
            private readonly IConfigValueAllItemLoader _configValueAllItemLoader;


            public ConfigValueAllItemLoader(IConfigValueAllItemLoader configValueAllItemLoader)
            {
                _configValueAllItemLoader = configValueAllItemLoader;
            }



            public bool ThrowExceptionOnFailure
            {
                get
                {
                    return _configValueAllItemLoader.ThrowExceptionOnFailure;
                }
                set
                {
                    _configValueAllItemLoader.ThrowExceptionOnFailure = value;
                }
            }


            public Dictionary<string, string> LoadAllItems()
            {
                if (_configValueAllItemLoader != null)
                {
                    var items = _configValueAllItemLoader.LoadAllItems();
                    return items.ToDictionary(x => ConfigValueCache.NormalizeKey(x.Key), x => x.Value);
                }

                return new Dictionary<string, string>();
            }
        }
    }
}
