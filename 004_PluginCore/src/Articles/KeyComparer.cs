/*
 * Base for comparers that order items by the key from Get and break ties with the key from Get2.
 * Because Get2 returns null by default, ties stay equal unless it is overridden.
 */
namespace Articles
{
    using System;

    using System.Collections.Generic;


    public abstract class KeyComparer<T> : IComparer<T>
    {
        public abstract IComparable Get(T obj);

        public virtual IComparable Get2(T obj)
        {
            return null;
        }

        public int Compare(T x, T y)
        {
            var result = CompareNull(Get(x), Get(y));
            return result != 0 ? result : CompareNull(Get2(x), Get2(y));
        }

        /// <summary>
        /// A null key sorts before any non-null key, and two nulls compare equal.
        /// </summary>
        private static int CompareNull(IComparable a, IComparable b)
        {
            if (a == null)
            {
                return b == null ? 0 : -1;
            }

            return b == null ? 1 : a.CompareTo(b);
        }
    }
}
