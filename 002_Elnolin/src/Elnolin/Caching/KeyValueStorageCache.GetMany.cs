/*
 * Fetches several cached values in one call by converting each key with ToString, reading those
 * fields under HashId, and pairing the results back to the keys by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Elnolin.Caching
{
    public partial class KeyValueStorageCache<TKey, TValue> : IAsyncCache<TKey, TValue>
    {
        public async Task<IDictionary<TKey, TValue>> GetManyAsync(List<TKey> keys)
        {
            var keysAsString = keys.Select(key => key.ToString()).ToArray();
            var values = await client.GetAsync<TValue>(HashId, keysAsString);

            var dictionary = new Dictionary<TKey, TValue>();
            // Values are matched to keys by index, so a repeated key keeps only its last value and
            // the dictionary can end up with fewer entries than keys.Count.
            for (var i = 0; i < keys.Count; i++)
                dictionary[keys[i]] = values[i];

            return dictionary;
        }
    }
}
