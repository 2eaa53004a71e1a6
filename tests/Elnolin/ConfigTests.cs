using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Elnolin.Caching;
using Elnolin.Config;
using Elnolin.InversionOfControl;
using Elnolin.IO;
using Xunit;

namespace Typhon.Tests.Elnolin
{
    public class ConfigTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "typhon-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        private IIoC ContainerWithJsonConfig(string path)
        {
            var ioc = ElnolinContainer.Create();
            ioc.Register<IConfigFilePathResolver>(new ConfigFile { ConfigFilePath = path });
            ioc.Register<IFile, DotNetFile>();
            ioc.Register<IDirectory, DotNetDirectory>();
            ioc.Register<IConfigValueAllItemLoader, JsonFileConfigValueAllItemLoader>();
            ioc.Register<IConfigValueCacheSaver, JsonFileConfigValueCacheSaver>();
            return ioc;
        }

        [Fact]
        public void ConfigValuesLoadFromAJsonFileAndAreSavedBackOnChange()
        {
            var path = Path.Combine(folder, "sub", "config.json");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "[{\"Key\":\"/KeyValueStorage/IsEnabled\",\"Value\":\"True\"},{\"Key\":\"/KeyValueStorage/ConnectionString\",\"Value\":\"localhost:6379\"}]");
            var ioc = ContainerWithJsonConfig(path);

            var storageConfig = ioc.Get<IKeyValueStorageConfig>();
            Assert.True(storageConfig.IsEnabled);
            Assert.Equal("localhost:6379", storageConfig.ConnectionString);

            var cache = ioc.Get<IConfigValueCache>();
            Assert.Equal("True", cache.Get("/KEYVALUESTORAGE/isenabled"));
            ioc.Get<IConfigValueCacheAdapter>().SetValue("PluginConfig", "Retries", 3);

            var reloaded = ContainerWithJsonConfig(path).Get<IConfigValueCacheAdapter>();
            Assert.True(reloaded.TryGetValue("PluginConfig", "Retries", out int retries));
            Assert.Equal(3, retries);
            Assert.False(reloaded.TryGetValue("PluginConfig", "Missing", out int _));
            Assert.Throws<InvalidOperationException>(() => reloaded.TryGetValue("KeyValueStorageConfig", "IsEnabled", out Guid _));
        }

        [Fact]
        public void WithoutALoaderTheModulesConfigIsEmpty()
        {
            var ioc = ElnolinContainer.Create();
            var storageConfig = ioc.Get<IKeyValueStorageConfig>();
            Assert.False(storageConfig.IsEnabled);
            Assert.Equal(string.Empty, storageConfig.ConnectionString);
            Assert.Empty(ioc.Get<IConfigValueCache>().GetAll());
        }

        [Fact]
        public void ManualModeSavesOnlyOnRequestAndNeedsASaver()
        {
            var saver = new RecordingSaver();
            var cache = new ConfigValueCache(new EmptyLoader(), saver) { ConfigValueCacheSaveMode = ConfigValueCacheSaveMode.Manual };
            cache.Initialize();
            cache.Set("A", "1");
            Assert.Null(saver.Saved);

            cache.Save();
            Assert.Equal("1", saver.Saved["a"]);

            var withoutSaver = new ConfigValueCache(new EmptyLoader(), null);
            withoutSaver.Set("a", "1");
            Assert.Throws<InvalidOperationException>(() => withoutSaver.Save());

            var withDummy = new ConfigValueCache(new EmptyLoader(), new DummyConfigValueCacheSaver());
            withDummy.Set("a", "1");
            withDummy.Save();
            Assert.True(withDummy.Contains("A"));
        }

        [Fact]
        public void JsonDataStorageSavesThenLoadsAnObject()
        {
            var path = Path.Combine(folder, "data", "settings.json");
            var storage = new JsonDataStorage<Settings>(new ConfigFile { ConfigFilePath = path }, new DotNetFile(), new DotNetDirectory());
            Assert.Null(storage.Load());

            storage.Save(new Settings { Name = "news", Servers = new List<string> { "a", "b" } });
            storage.Save(new Settings { Name = "usenet", Servers = new List<string> { "c" } });

            var loaded = storage.Load();
            Assert.Equal("usenet", loaded.Name);
            Assert.Equal(new[] { "c" }, loaded.Servers);
        }

        private class ConfigFile : IConfigFilePathResolver, IDataStoragePathResolver
        {
            public string ConfigFilePath { get; set; }

            public string DataStoragePath => ConfigFilePath;
        }

        private class EmptyLoader : IConfigValueAllItemLoader
        {
            public bool ThrowExceptionOnFailure { get; set; }

            public Dictionary<string, string> LoadAllItems() => new Dictionary<string, string>();
        }

        private class RecordingSaver : IConfigValueCacheSaver
        {
            public Dictionary<string, string> Saved { get; private set; }

            public void Save(Dictionary<string, string> items) => Saved = new Dictionary<string, string>(items);
        }

        [DataContract]
        public class Settings
        {
            [DataMember]
            public string Name { get; set; }

            [DataMember]
            public List<string> Servers { get; set; }
        }
    }
}
