using System.Runtime.CompilerServices;
using Elnolin.InversionOfControl;

namespace Bootstrap
{
    

    public class CacheModule : IIoCModule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(IIoC ioC)
        {
        }
    }
}
