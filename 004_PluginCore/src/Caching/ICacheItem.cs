using System;

namespace ADINAENCCJJOOCGIEDPIKOFAACGDPMFKCNBC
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
