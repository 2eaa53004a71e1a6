/*
 * Adds ForEach to any sequence, running the action once per item in enumeration order.
 */
using System;
using System.Collections.Generic;

namespace Extensions
{
	public static class EnumerableExtensions
	{
		public static void ForEach<T>(this IEnumerable<T> enumeration, Action<T> action)
		{
			foreach (T item in enumeration)
			{
				action(item);
			}
		}
	}
}
