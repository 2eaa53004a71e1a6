/*
 * Contract that computes an expiry DateTime from a value; because TValue is contravariant, a
 * policy for a base type also serves derived types.
 */
using System;

namespace Caching
{
	public interface IExpiryPolicy<in TValue>
	{
		// Methods
		DateTime GetExpiry(TValue value);
	}
}
