using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Extensions
{
	public static class EnumerableExtensions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ForEach<T>(this IEnumerable<T> enumeration, Action<T> action)
		{
			foreach (T item in enumeration)
			{
				action(item);
			}
		}
	}
}
