/*
 * Declares the configuration contracts: a string-to-string config store that is also a cache,
 * service, initializable and shutdownable, with a save mode and Save; a key generator built from
 * type and property names; an all-items value provider that can be told whether to throw on
 * failure; a feature switch; a typed store; and a config file path.
 */
using Elnolin.Caching;
using Elnolin.Config;
using Norviren.Typhon.NorneDor.Infrastructure;
using Norviren.Typhon.NorneDor.Services;

namespace Norviren.Typhon.NorneDor.Configuration
{
    public interface IConfigStore : IReadOnlyCache<string, string>, ICache<string, string>, IService,
                                    IInitializable, IShutdownable, IAllCacheItems<string>
    {
        ConfigValueCacheSaveMode ConfigValueCacheSaveMode { get; set; }

        void Save();
    }

    public interface IConfigKeyGenerator
    {
        string Generate(string typeName, string propertyName);
    }

    public interface IConfigValueProvider : IAllItemLoader<string, string>
    {
        bool ThrowExceptionOnFailure { get; set; }
    }

    public interface IFeatureSwitch
    {
        bool IsEnabled { get; }
    }

    public interface ITypedConfigStore
    {
        /// <summary>
        /// This follows the Try pattern, so callers check the bool result before using the out
        /// value.
        /// </summary>
        bool TryGetValue<T>(string typeName, string propertyName, out T value);

        void SetValue<T>(string typeName, string propertyName, T value);
    }

    public interface IConfigFileLocation
    {
        string ConfigFilePath { get; }
    }
}
