#pragma warning disable 1591

namespace Elnolin.Caching
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	public class NullCache<TKey, TValue> : ICache<TKey, TValue>, IReadOnlyCache<TKey, TValue>, IAsyncCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>
	{
		public bool Contains(TKey key)
		{
			return false;
		}

		public TValue Get(TKey key)
		{
			return default(TValue);
		}

		public Dictionary<TKey,TValue> Get(List<TKey> keys)
		{
			return keys.ToDictionary(x => x, x => default(TValue));
		}

		public void Clear()
		{
		}

		public void Remove(TKey key)
		{
		}

		public void Remove(List<TKey> keys)
		{
		}

		public void Set(TKey key, TValue value)
		{
		}

		public void Set(Dictionary<TKey,TValue> values)
		{
		}

		public Task<bool> ContainsAsync(TKey key)
		{
			return Task.FromResult(false);
		}

		public Task<TValue> GetAsync(TKey key)
		{
			return Task.FromResult(default(TValue));
		}

		public Task<Dictionary<TKey,TValue>> GetAsync(List<TKey> keys)
		{
			return Task.FromResult(keys.ToDictionary(x => x, x => default(TValue)));
		}

		public Task ClearAsync()
		{
			return Task.FromResult(false);
		}

		public Task RemoveAsync(TKey key)
		{
			return Task.FromResult(false);
		}

		public Task RemoveAsync(List<TKey> keys)
		{
			return Task.FromResult(false);
		}

		public Task SetAsync(TKey key, TValue value)
		{
			return Task.FromResult(false);
		}

		public Task SetAsync(Dictionary<TKey,TValue> values)
		{
			return Task.FromResult(false);
		}
	}
}
