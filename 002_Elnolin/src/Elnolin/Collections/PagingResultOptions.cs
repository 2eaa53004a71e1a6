using System.Runtime.CompilerServices;

namespace Elnolin.Collections
{
    public class PagingResultOptions : IPagingResultOptions
    {
        private int? _skip;
        private int? _take;

        public int? Skip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _skip; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _skip = value; }
        }

        public int? Take
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _take; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _take = value; }
        }
    }
}
