#pragma warning disable 1591

namespace Elnolin.Caching
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	public partial class MultiPathCache<TKey, TValue> : ICache<TKey, TValue>, IReadOnlyCache<TKey, TValue>
	{
		private bool pullItemsUpInCacheList;

		public List<ICache<TKey,CacheItem<TValue>>> Caches { get; private set; }

		public MultiPathCache(List<ICache<TKey,CacheItem<TValue>>> caches)
		{
			if(caches == null)
			{
				throw new ArgumentNullException("caches");
			}
			if(caches.Count == 0)
			{
				throw new ArgumentException("MultiPathCache must have at least 1 cache", "caches");
			}
			if(caches.Any(x => x == null))
			{
				throw new ArgumentException("MultiPathCache input caches must not contain any null items.", "caches");
			}
			this.Caches = caches;
			PullItemsUpInCacheList = true;
		}

		public bool PullItemsUpInCacheList
		{
			get
			{
				return pullItemsUpInCacheList;
			}
			set
			{
				pullItemsUpInCacheList = value;
			}
		}

		public bool Contains(TKey key)
		{
			for(int i = 0; i < Caches.Count; i++)
			{
				var cache = Caches[i];
				if(cache.Contains(key))
				{
					if(i != 0 && PullItemsUpInCacheList)
					{
						Get(key);
					}
					return true;
				}
			}
			return false;
		}

		public TValue Get(TKey key)
		{
			for(int i = 0; i < Caches.Count; i++)
			{
				var cache = Caches[i];
				var item = cache.Get(key);
				if(item != null)
				{
					if(i != 0 && PullItemsUpInCacheList)
					{
						HandleMissingItems(new Dictionary<TKey,CacheItem<TValue>>() { { key, item } }, i);
					}
					return item.Value;
				}
			}
			return default(TValue);
		}

		public Dictionary<TKey,TValue> Get(List<TKey> keys)
		{
			Dictionary<TKey,TValue> result = keys.ToDictionary(x => x, x => default(TValue));
			for(int i = 0; i < Caches.Count; i++)
			{
				var leftOvers = new List<TKey>();
				var values = Caches[i].Get(keys);
				var notNullValues = new Dictionary<TKey,CacheItem<TValue>>();
				foreach (var kvp in values)
				{
					if(kvp.Value == null)
					{
						leftOvers.Add(kvp.Key);
					}
					else
					{
						notNullValues[kvp.Key] = kvp.Value;
						result[kvp.Key] = kvp.Value.Value;
					}
				}
				if(i != 0 && PullItemsUpInCacheList && notNullValues.Count > 0)
				{
					HandleMissingItems(notNullValues, i);
				}
				if(leftOvers.Count == 0)
				{
					break;
				}
				keys = leftOvers;
			}
			return result;
		}

		public void Clear()
		{
			for(int i = 0; i < Caches.Count; i++)
			{
				Caches[i].Clear();
			}
		}

		public void Remove(TKey key)
		{
			for(int i = 0; i < Caches.Count; i++)
			{
				Caches[i].Remove(key);
			}
		}

		public void Remove(List<TKey> keys)
		{
			for(int i = 0; i < Caches.Count; i++)
			{
				Caches[i].Remove(keys);
			}
		}

		public void Set(TKey key, TValue value)
		{
			CacheItem<TValue> citem = new CacheItem<TValue>();
			citem.Value = value;
			for(int i = 0; i < Caches.Count; i++)
			{
				Caches[i].Set(key, citem);
			}
		}

		public void Set(Dictionary<TKey,TValue> values)
		{
			var citems = values.ToDictionary(x => x.Key, x => new CacheItem<TValue> { Value = x.Value });
			for(int i = 0; i < Caches.Count; i++)
			{
				Caches[i].Set(citems);
			}
		}

		internal void HandleMissingItems(Dictionary<TKey,CacheItem<TValue>> values, int cacheIndex)
		{
			for(int i = 0; i < cacheIndex; i++)
			{
				Caches[i].Set(values);
			}
		}
	}
}
