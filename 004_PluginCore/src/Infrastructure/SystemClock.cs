/*
 * Implements IClock by returning DateTime.UtcNow fresh on every read of UtcNow.
 */
using System;
using Norviren.Typhon.NorneDor.Infrastructure;

namespace Infrastructure
{
	public class SystemClock : IClock
	{
		public DateTime UtcNow
		{
			get
			{
				return DateTime.UtcNow;
			}
		}

		public SystemClock()
		{
		}
	}
}
