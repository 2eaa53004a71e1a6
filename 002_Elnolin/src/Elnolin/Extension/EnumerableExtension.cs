/*
 * Runs an action on each item of any sequence, in enumeration order.
 */
using System;
using System.Collections.Generic;

namespace Elnolin.Extension {
    public static class EnumerableExtension {
        public static void ForEach<T>(this IEnumerable<T> enumeration, Action<T> action) {
            foreach (var item in enumeration) {
                action.Invoke(item);
            }
        }
    }
}
