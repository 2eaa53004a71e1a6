/*
 * Clock contract exposing the current UTC time.
 */
using System;

namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface IClock
	{
		// Accessors
		DateTime UtcNow
		{
			get;
		}
	}
}
