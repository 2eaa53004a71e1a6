using System.Runtime.CompilerServices;

namespace Bootstrap
{
    

    public class CacheModule : IModule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(IModuleContext ioC)
        {
        }
    }
}
