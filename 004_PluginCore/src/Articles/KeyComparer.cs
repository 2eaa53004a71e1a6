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
            return 0;
        }

        private static int CompareNull(IComparable a, IComparable b)
        {
            return 0;
        }
    }
}
