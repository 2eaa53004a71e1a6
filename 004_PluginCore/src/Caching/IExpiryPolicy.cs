using System;

namespace ADINAENCCJJOOCGIEDPIKOFAACGDPMFKCNBC
{
	public interface IExpiryPolicy<in TValue>
	{
		// Methods
		DateTime GetExpiry(TValue value);
	}
}
