/*
 * Writable cache contract that adds Clear, Set and Remove to the read-only Contains and Get.
 */
namespace Caching
{
	public interface ICache<TKey, TValue> : IReadOnlyCache<TKey, TValue>
	{
		// Methods
		void Clear();
		void Set(TKey key, TValue value);
		void Remove(TKey key);
	}
}
