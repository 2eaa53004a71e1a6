/*
 * Contract for cached values that carry a settable generation timestamp.
 */
using System;

namespace Caching
{
	public interface ICacheItem
	{
		DateTime CacheItemGenerationDate
		{
			get;
			set;
		}
	}
}
