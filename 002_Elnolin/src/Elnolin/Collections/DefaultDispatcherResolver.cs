using System.Runtime.CompilerServices;

namespace Elnolin.Collections
{
    public class DefaultDispatcherResolver : IDispatcherResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDispatcher Resolve(object invocationTargetObject)
        {
            return new DefaultDispatcher();
        }
    }
}
