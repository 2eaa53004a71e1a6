using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Elnolin.Extension {
    public static class EnumerableExtension {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ForEach<T>(this IEnumerable<T> enumeration, Action<T> action) {
            foreach (var item in enumeration) {
                action.Invoke(item);
            }
        }
    }
}
