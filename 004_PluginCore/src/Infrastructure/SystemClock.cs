using System;
using System.Runtime.CompilerServices;
using Norviren.Typhon.NorneDor.Infrastructure;

namespace Infrastructure
{
	public class SystemClock : IClock
	{
		public DateTime UtcNow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DateTime.UtcNow;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SystemClock()
		{
		}
	}
}
