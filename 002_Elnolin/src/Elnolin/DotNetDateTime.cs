using System;
using System.Runtime.CompilerServices;

namespace Elnolin
{
    public class DotNetDateTime : IDateTime
    {
        public DateTime UtcNow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DateTime.UtcNow;
            }
        }
    }
}
