using Norviren.Typhon.NorneDor.Services;
using Norviren.Typhon.NorneDor.Storage;

namespace Norviren.Typhon.NorneDor.Configuration
{
    public interface IConfigStore : IKeyValueReader<string, string>, IKeyValueWriter<string, string>, IService,
                                    IInitializable, IShutdownable, IKeyContainer<string>
    {
        CacheSaveMode ConfigValueCacheSaveMode { get; set; }

        void Save();
    }

    public interface IConfigKeyGenerator
    {
        string Generate(string typeName, string propertyName);
    }

    public interface IConfigValueProvider : IKeyValueSource<string, string>
    {
        bool ThrowExceptionOnFailure { get; set; }
    }

    public interface IFeatureSwitch
    {
        bool IsEnabled { get; }
    }

    public interface ITypedConfigStore
    {
        bool TryGetValue<T>(string typeName, string propertyName, out T value);

        void SetValue<T>(string typeName, string propertyName, T value);
    }

    public interface IConfigFileLocation
    {
        string ConfigFilePath { get; }
    }
}
