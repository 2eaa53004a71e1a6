/*
 * Read-only cache contract for checking whether a key is present and fetching its value.
 */
namespace Caching
{
	public interface IReadOnlyCache<TKey, TValue>
	{
		// Methods
		bool Contains(TKey key);
		TValue Get(TKey key);
	}
}
