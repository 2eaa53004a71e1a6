/*
 * Computes a cache expiry a fixed span after the current UTC time from the injected clock,
 * ignoring the cached value.
 */
using System;

namespace Elnolin.Caching
{
    public class FixedCacheItemExpiration<TValue> : ICacheItemExpiration<TValue>
    {
        private readonly IDateTime _dateTime;
        private readonly TimeSpan _fixedExpiration;

        public FixedCacheItemExpiration(IDateTime dateTime, TimeSpan fixedExpiration)
        {
            if (fixedExpiration <= TimeSpan.Zero)
            {
                throw new ArgumentOutOfRangeException(nameof(fixedExpiration), fixedExpiration, "Fixed expiration must be greater than 0.");
            }

            this._dateTime = dateTime;
            this._fixedExpiration = fixedExpiration;
        }

        public DateTime GetExpiry(TValue value)
        {
            // With a five minute span read at 12:00 UTC, the expiry is 12:05 UTC.
            return _dateTime.UtcNow.Add(_fixedExpiration);
        }
    }
}
