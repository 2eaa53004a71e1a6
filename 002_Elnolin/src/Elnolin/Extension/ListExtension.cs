/*
 * List helpers that remove and return a random element, test a non-generic list for content, and
 * sort by a chain of comparisons.
 */
using Elnolin.InversionOfControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Elnolin.Extension {
    public static class ListExtension {
        public static T PopAny<T>(this IList<T> list) {
            if (list == null || list.Count == 0) {
                return default(T);
            }

            // IRandom must be registered in the current container. A null or empty list returns
            // default(T) and never reaches this point.
            var random = IoC.Current.Get<IRandom>();
            var index = random.Next(list.Count);
            var result = list[index];
            list.RemoveAt(index);
            return result;
        }

        public static bool ContainsData(this IList list) {
            return list != null && list.Count > 0;
        }


        public static void Sort<T>(this List<T> list, IEnumerable<Comparison<T>> comparisons) {
            if(list == null) {
                return;
            }

            // Comparisons are tried in order and the first non-zero result decides. For example,
            // with name then age, equal names fall through to age.
            list.Sort((t1, t2) => {
                foreach (var comparison in comparisons) {
                    var result = comparison.Invoke(t1, t2);
                    if (result != 0) {
                        return result;
                    }
                }
                return 0;
            });
        }
    }
}
