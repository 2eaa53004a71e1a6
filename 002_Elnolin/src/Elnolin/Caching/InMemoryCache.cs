#pragma warning disable 1591

namespace Elnolin.Caching
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	public class InMemoryCache<TKey, TValue> : ReadOnlyInMemoryCache<TKey, TValue>, ICache<TKey, TValue>, IReadOnlyCache<TKey, TValue>, IAsyncCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>
	{
		private object syncRoot;

		public InMemoryCache()
		{
			syncRoot = new object();
		}

		public InMemoryCache(IAllItemLoader<TKey,TValue> itemLoader)
			: base(itemLoader)
		{
			syncRoot = new object();
		}

		public InMemoryCache(IAsyncAllItemLoader<TKey,TValue> asyncItemLoader)
			: base(asyncItemLoader)
		{
			syncRoot = new object();
		}

		public override bool Contains(TKey key)
		{
			lock (syncRoot)
			{
				return base.Contains(key);
			}
		}

		public override TValue Get(TKey key)
		{
			lock (syncRoot)
			{
				return base.Get(key);
			}
		}

		public override Dictionary<TKey,TValue> Get(List<TKey> keys)
		{
			lock (syncRoot)
			{
				return base.Get(keys);
			}
		}

		public override List<TValue> GetAll()
		{
			lock (syncRoot)
			{
				return base.GetAll();
			}
		}

		public virtual void Clear()
		{
			lock (syncRoot)
			{
				Data.Clear();
			}
		}

		public virtual void Set(TKey key, TValue value)
		{
			lock (syncRoot)
			{
				Data[key] = value;
			}
		}

		public virtual void Set(Dictionary<TKey,TValue> values)
		{
			lock (syncRoot)
			{
				foreach(KeyValuePair<TKey,TValue> kvp in values)
				{
					Data[kvp.Key] = kvp.Value;
				}
			}
		}

		public virtual void Remove(TKey key)
		{
			lock (syncRoot)
			{
				Data.Remove(key);
			}
		}

		public virtual void Remove(List<TKey> keys)
		{
			lock (syncRoot)
			{
				foreach(var key in keys)
				{
					Data.Remove(key);
				}
			}
		}

		public Task ClearAsync()
		{
			Clear();

			return Task.FromResult(true);
		}

		public Task RemoveAsync(TKey key)
		{
			Remove(key);

			return Task.FromResult(true);
		}

		public Task RemoveAsync(List<TKey> keys)
		{
			Remove(keys);

			return Task.FromResult(true);
		}

		public Task SetAsync(TKey key, TValue value)
		{
			Set(key, value);

			return Task.FromResult(true);
		}

		public Task SetAsync(Dictionary<TKey,TValue> values)
		{
			Set(values);

			return Task.FromResult(true);
		}
	}
}
