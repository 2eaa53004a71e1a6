
/*
 * Returns a new DefaultDispatcher for every target and ignores the target.
 */
namespace Elnolin.Collections
{
    public class DefaultDispatcherResolver : IDispatcherResolver
    {
        public IDispatcher Resolve(object invocationTargetObject)
        {
            return new DefaultDispatcher();
        }
    }
}
