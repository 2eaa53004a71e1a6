using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elnolin;
using Elnolin.Caching;
using Elnolin.Scheduling;
using Xunit;

namespace Typhon.Tests.Elnolin
{
    public class CachingTests
    {
        private static List<int> Keys(params int[] keys) => keys.ToList();

        private static InMemoryCache<int, CacheItem<string>> Layer(params int[] keys)
        {
            var layer = new InMemoryCache<int, CacheItem<string>>();
            foreach (var key in keys) layer.Set(key, new CacheItem<string> { Value = "v" + key });
            return layer;
        }

        [Fact]
        public void InMemoryCachesLoadRefreshAndServeAllForms()
        {
            var loader = new Loader();
            var cache = new InMemoryCache<int, string>((IAllItemLoader<int, string>)loader);
            cache.Initialize();
            Assert.Equal("v1", cache.Get(1));
            cache.Set(new Dictionary<int, string> { { 3, "v3" } });
            cache.Remove(Keys(2));
            Assert.Equal(new Dictionary<int, string> { { 1, "v1" }, { 2, null }, { 3, "v3" } }, cache.Get(Keys(1, 2, 3)));
            Assert.Equal(2, cache.GetAll().Count);

            loader.Generation = 2;
            new RefreshTask<InMemoryCache<int, string>>(cache).Execute(CancellationToken.None);
            Assert.Equal("w1", cache.Get(1));
            Assert.False(cache.Contains(3));

            var asyncCache = new ReadOnlyInMemoryCache<int, string>((IAsyncAllItemLoader<int, string>)loader);
            asyncCache.Initialize();
            Assert.Equal("w2", asyncCache.GetAsync(2).Result);
            loader.Generation = 3;
            new AsyncRefreshTask<ReadOnlyInMemoryCache<int, string>>(asyncCache).RunAsync(CancellationToken.None).Wait();
            Assert.True(asyncCache.ContainsAsync(1).Result);
            Assert.Equal("x1", asyncCache.Get(1));

            var failing = new ReadOnlyInMemoryCache<int, string>(new FailingLoader());
            Assert.Throws<Exception>(() => failing.Initialize());

            var nothing = new NullCache<int, string>();
            nothing.Set(1, "v1");
            Assert.False(nothing.ContainsAsync(1).Result);
            Assert.Null(nothing.GetAsync(Keys(1)).Result[1]);
        }

        [Fact]
        public void ExpiryCachesDropItemsPastTheirExpiry()
        {
            var clock = new Clock();
            var expiration = new ExpiresAfterMinutes(clock);
            var ioc = ElnolinContainer.Create();
            var baseCache = new InMemoryCache<string, ExpiryCacheItem<int>>();
            var cache = new ExpiryCache<string, int>(baseCache, clock, expiration, ioc.Get<global::Elnolin.ITimer>());
            cache.Set("fresh", 10);
            cache.Set(new Dictionary<string, int> { { "stale", 1 } });
            clock.UtcNow = clock.UtcNow.AddMinutes(5);
            Assert.Equal(new Dictionary<string, int> { { "fresh", 10 }, { "stale", 0 }, { "none", 0 } }, cache.Get(new List<string> { "fresh", "stale", "none" }));
            Assert.False(baseCache.Contains("stale"));
            Assert.Throws<ArgumentNullException>(() => new ExpiryCache<string, int>(baseCache, null, expiration, ioc.Get<global::Elnolin.ITimer>()));

            var asyncBase = new InMemoryCache<string, ExpiryCacheItem<int>>();
            var asyncCache = new AsyncExpiryCache<string, int>(asyncBase, clock, expiration, ioc.Get<global::Elnolin.ITimer>()) { NumberOfOldItemsToCheckForAgeAtOnce = 1 };
            asyncCache.SetAsync("fresh", 10).Wait();
            asyncCache.SetAsync("stale", 1).Wait();
            clock.UtcNow = clock.UtcNow.AddMinutes(5);
            Assert.False(asyncCache.ContainsAsync("stale").Result);
            Assert.Equal(10, asyncCache.GetAsync("fresh").Result);
            Assert.Equal(0, asyncCache.GetAsync(new List<string> { "stale" }).Result["stale"]);

            asyncCache.RemoveExpiredAsync().Wait();
            Assert.False(asyncBase.Contains("stale"));
            Assert.True(asyncBase.Contains("fresh"));

            var timer = new ManualTimer();
            var unreachable = new AsyncExpiryCache<string, int>(new FailingStore(), clock, expiration, timer);
            unreachable.SetAsync("stale", 1).Wait();
            timer.TimerCallback();
        }

        [Fact]
        public void AutoLoadingCachesLoadMissesInChunksAndKeepThem()
        {
            var loader = new Loader();
            var cache = new AutoLoadMissingItemsCache<int, string>(new InMemoryCache<int, CacheItem<string>>(), loader) { AutoLoadChunkSize = 2 };
            Assert.Equal("v7", cache.Get(7));
            Assert.Equal(new[] { "v1", "v2", "v3", "v7" }, cache.Get(Keys(1, 2, 3, 7)).Values);
            Assert.Equal(new[] { 1, 2, 1 }, loader.Requests.Select(x => x.Count));
            Assert.True(cache.Contains(3));

            var asyncLoader = new Loader();
            var asyncCache = new AsyncAutoLoadMissingItemsCache<int, string>(new InMemoryCache<int, CacheItem<string>>(), asyncLoader) { AutoLoadChunkSize = 2 };
            Assert.Equal("v5", asyncCache.GetAsync(5).Result);
            Assert.Equal(new[] { "v4", "v5", "v6" }, asyncCache.GetAsync(Keys(4, 5, 6)).Result.Values);
            Assert.Equal(new[] { 1, 2 }, asyncLoader.Requests.Select(x => x.Count));
        }

        [Fact]
        public void MultiPathCachesPullHitsUpAndKeepMissesOut()
        {
            var first = Layer();
            var second = Layer(2);
            var cache = new MultiPathCache<int, string>(new List<ICache<int, CacheItem<string>>> { first, second });
            Assert.Equal(new Dictionary<int, string> { { 2, "v2" }, { 3, null } }, cache.Get(Keys(2, 3)));
            Assert.True(first.Contains(2));
            Assert.False(first.Contains(3));
            Assert.Throws<ArgumentException>(() => new MultiPathCache<int, string>(new List<ICache<int, CacheItem<string>>>()));

            var asyncFirst = Layer();
            var asyncCache = new AsyncMultiPathCache<int, string>(new List<IAsyncCache<int, CacheItem<string>>> { asyncFirst, Layer(2, 4) });
            Assert.Equal(new Dictionary<int, string> { { 2, "v2" } }, asyncCache.GetAsync(Keys(2, 3)).Result);
            Assert.False(asyncCache.ContainsAsync(3).Result);
            Assert.True(asyncFirst.Contains(2));
            Assert.Equal("v4", asyncCache.GetAsync(4).Result);
            Assert.True(asyncFirst.Contains(4));
        }

        [Fact]
        public void KeyValueStorageCachesShareTheStoreBehindTheirMemoryLayer()
        {
            var client = new InMemoryKeyValueStorageClient();
            var hashId = new KeyValueStorageHashIdProvider<List<string>>();
            Assert.Equal("System.Collections.Generic.List`1[String]", hashId.HashId);

            var storage = new KeyValueStorageCache<int, string>(client, hashId);
            storage.SetAsync(new Dictionary<int, string> { { 1, "a" }, { 2, "b" } }).Wait();
            storage.RemoveAsync(2).Wait();
            Assert.Equal(new Dictionary<int, string> { { 1, "a" } }, storage.GetAsync(Keys(1, 2)).Result);

            var writer = new MemoryAndKeyValueStorageMultiPathCache<int, string>(client, new KeyValueStorageHashIdProvider<CachingTests>());
            writer.SetAsync(9, "nine").Wait();
            var reader = new MemoryAndKeyValueStorageMultiPathCache<int, string>(client, new KeyValueStorageHashIdProvider<CachingTests>());
            Assert.Equal("nine", reader.GetAsync(9).Result);
            reader.ClearAsync().Wait();
            Assert.False(client.ContainsAsync("Typhon.Tests.Elnolin.CachingTests", "9").Result);
        }

        private class Loader : IAllItemLoader<int, string>, IAsyncAllItemLoader<int, string>, IItemLoader<int, string>, IAsyncItemLoader<int, string>
        {
            public int Generation { get; set; } = 1;

            public List<List<int>> Requests { get; } = new List<List<int>>();

            private string Prefix => "vwx".Substring(Generation - 1, 1);

            public Dictionary<int, string> LoadAllItems() => Keys(1, 2).ToDictionary(x => x, x => Prefix + x);

            public Task<Dictionary<int, string>> LoadAllItemsAsync(CancellationToken cancellationToken) => Task.FromResult(LoadAllItems());

            public Dictionary<int, string> LoadItems(List<int> keys)
            {
                Requests.Add(keys);
                return keys.ToDictionary(x => x, x => Prefix + x);
            }

            public Task<Dictionary<int, string>> LoadItemsAsync(List<int> keys) => Task.FromResult(LoadItems(keys));
        }

        private class FailingLoader : IAsyncAllItemLoader<int, string>
        {
            public Task<Dictionary<int, string>> LoadAllItemsAsync(CancellationToken cancellationToken) => throw new InvalidOperationException();
        }

        private class FailingStore : InMemoryCache<string, ExpiryCacheItem<int>>
        {
            public override Task<Dictionary<string, ExpiryCacheItem<int>>> GetAsync(List<string> keys) => throw new InvalidOperationException();
        }

        private class ManualTimer : global::Elnolin.ITimer
        {
            public TimeSpan Delay { get; set; }

            public TimeSpan Period { get; set; }

            public Action TimerCallback { get; set; }

            public void Start()
            {
            }

            public void Stop()
            {
            }

            public void Dispose()
            {
            }
        }

        private class Clock : IDateTime
        {
            public DateTime UtcNow { get; set; } = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }

        private class ExpiresAfterMinutes : ICacheItemExpiration<int>
        {
            private readonly Clock clock;

            public ExpiresAfterMinutes(Clock clock) => this.clock = clock;

            public DateTime GetExpiry(int minutes) => clock.UtcNow.AddMinutes(minutes);
        }
    }
}
