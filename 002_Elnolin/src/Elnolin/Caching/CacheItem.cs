
namespace Elnolin.Caching
{
    /// <summary>
    ///     Wrapper type for <typeparamref name="TValue" />.
    /// </summary>
    public class CacheItem<TValue>
    {
        /// <summary>
        ///     Gets or sets the value.
        /// </summary>

        public TValue Value { get; set; }
    }
}
